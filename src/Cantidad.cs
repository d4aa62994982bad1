/*
 * Each frame, an object named CantidadEspacio displays INICIO.AlmacenGeneral + 33 × (INICIO.NIVEL
 * + 3) as text; for example, 100 at level 2 gives 100 + 165 = 265.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Cantidad : MonoBehaviour
{
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (gameObject.name == "CantidadEspacio")
            GetComponent<Text>().text = RuntimeServices.op_Addition(INICIO.AlmacenGeneral + 33 * (INICIO.NIVEL + 3), string.Empty);
        
    }
    
    public virtual void Main()
    {
    }
}
