/*
 * RND sets INICIO.Puntos to a random whole number from 0 to 1221, then raises INI.SalvarRank.
 */
using System;
using UnityScript.Lang;

[System.Serializable]
public class gq : UnityEngine.MonoBehaviour
{
    public virtual void RND()
    {
        // Unity's integer Range excludes its upper bound, so 1222 never occurs.
        INICIO.Puntos = UnityEngine.Random.Range(0, 1222);
        INI.SalvarRank = true;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
