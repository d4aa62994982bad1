/*
 * Every frame, writes INICIO.MiPlayerON, INICIO.PuntosRef and INICIO.FLAG into this object's
 * TextMesh as {name@points$flag}&.
 */
using System;
using UnityScript.Lang;

[System.Serializable]
public class GetUsers : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // The points shown come from PuntosRef rather than Puntos.
        GetComponent<UnityEngine.TextMesh>().text = "{" + INICIO.MiPlayerON + "@" + Convert.ToString(INICIO.PuntosRef) + "$" + Convert.ToString(INICIO.FLAG) + "}&";
    }

    public virtual void Main()
    {
    }
}
