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
        bool _true = true;
        // Checked every frame, so the camera follows Carg as soon as it changes, in either
        // direction.
        if (object.Equals(INICIO.Carg, _true))
            Cam.SetActive(true);
        else
            Cam.SetActive(false);
        
    }
    
    public virtual void Main()
    {
    }
}
