/*
 * Operate switches the assigned Cam object on; nothing in this class switches it off again.
 */
using System;
using UnityEngine;

[Serializable]
public class Cameo1 : MonoBehaviour
{
    public GameObject Cam ;
    
    public virtual void Start()
    {
    }
    
    public virtual void Operate()
    {
        Cam.SetActive(true);
    }
    
    public virtual void Main()
    {
    }
}
