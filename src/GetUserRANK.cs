/*
 * Every frame, writes INICIO's name, points and FLAG into this TextMesh as {name@points$flag}&,
 * but only once points reach 1000.
 */
using System;
using UnityScript.Lang;

[System.Serializable]
public class GetUserRANK : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Below 1000 the text keeps whatever it last held; for example, 999 leaves it untouched
        // and 1000 writes it.
        if (INICIO.Puntos < 1000) return;
        GetComponent<UnityEngine.TextMesh>().text = "{" + INICIO.MiPlayerON + "@" + Convert.ToString(INICIO.Puntos) + "$" + Convert.ToString(INICIO.FLAG) + "}&";
    }

    public virtual void Main()
    {
    }
}
