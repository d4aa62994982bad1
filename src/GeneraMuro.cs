using System;
using UnityScript.Lang;

/// <summary>
/// Static flags that ask for the walls to be generated: deg for the player's town, degene for the
/// enemy's.
/// </summary>
[System.Serializable]
public class GeneraMuro : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static bool deg;

    [NonSerialized]
    public static bool degene;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
