/*
 * Every frame, writes INICIO.MiPlayerON, INICIO.Puntos and INICIO.FLAG into this object's TextMesh
 * as {name@points$flag}&.
 */
using System;
using UnityScript.Lang;

[System.Serializable]
public class GetUsers1 : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Unlike GetUserRANK, this writes the text for any points value.
        GetComponent<UnityEngine.TextMesh>().text = "{" + INICIO.MiPlayerON + "@" + Convert.ToString(INICIO.Puntos) + "$" + Convert.ToString(INICIO.FLAG) + "}&";
    }

    public virtual void Main()
    {
    }
}
