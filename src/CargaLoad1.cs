/*
 * On start begins loading the Town scene asynchronously and stores the resulting AsyncOperation in
 * INICIO.async.
 */
using System;
using UnityEngine;

[Serializable]
public class CargaLoad1 : MonoBehaviour
{
    public virtual void Start()
    {
        INICIO.@async = Application.LoadLevelAsync("Town");
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
