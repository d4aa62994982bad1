/*
 * Every frame, overwrites this object's TextMesh with an opening brace followed by
 * INICIO.MiPlayerON.
 */
using System;
using UnityScript.Lang;

[System.Serializable]
public class GetUser : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        GetComponent<UnityEngine.TextMesh>().text = "{" + INICIO.MiPlayerON;
    }

    public virtual void Main()
    {
    }
}
