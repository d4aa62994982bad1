/*
 * On its first frame sets the static INICIO.Cargar flag to true and does nothing after that.
 */
using System;
using UnityEngine;

[Serializable]
public class CargaLoad : MonoBehaviour
{
    public virtual void Start()
    {
        INICIO.Cargar = true;
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
