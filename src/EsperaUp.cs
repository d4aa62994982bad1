/*
 * Hides the Ups object once, when the component starts.
 */
using System;
using UnityScript.Lang;

[System.Serializable]
public class EsperaUp : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Ups;

    public virtual void Start()
    {
        // The null check lets the component run with Ups left unassigned.
        if (Ups != null) Ups.SetActive(false);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
