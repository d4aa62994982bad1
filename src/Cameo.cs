/*
 * Each frame copies INICIO.Carg onto the active state of Cam, showing it while the flag is true
 * and hiding it otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Cameo : MonoBehaviour
{
    public GameObject Cam;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        if (INICIO.Carg)
            Cam.SetActive(true);
        else
            Cam.SetActive(false);
        
    }
    
    public virtual void Main()
    {
    }
}
