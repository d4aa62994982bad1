/*
 * CerrarTUTO and Cerrar both hide this object and set the game speed to 1 + INICIO.X1, so X1 = 2
 * runs at triple speed; Cerrar also clears INICIO.Centros.
 */
using System;
using UnityEngine;

[Serializable]
public class al : MonoBehaviour
{
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void CerrarTUTO()
    {
        Time.timeScale = 1 + INICIO.X1;
        gameObject.SetActive(false);
    }
    
    public virtual void Cerrar()
    {
        Time.timeScale = 1 + INICIO.X1;
        gameObject.SetActive(false);
        INICIO.Centros = false;
    }
    
    public virtual void Main()
    {
    }
}
