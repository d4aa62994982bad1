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
        bool activo = true;
        if (INIs.Nuevo == activo)
            Save.SetActive(true);
        else
            Save.SetActive(false);
    }

    public virtual void Main()
    {
    }
}
