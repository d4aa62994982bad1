/*
 * Each frame, shows the Save object while INIs.Nuevo is true and hides it otherwise, so the object
 * follows that flag.
 */
using System;
using UnityScript.Lang;

[System.Serializable]
public class Salvado : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Save;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (INIs.Nuevo)
            Save.SetActive(true);
        else
            Save.SetActive(false);
    }

    public virtual void Main()
    {
    }
}
