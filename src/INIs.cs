/*
 * Holds static state shared by other components: a list string and three flags, such as Nuevo,
 * which Salvado reads.
 */
using System;
using UnityScript.Lang;

[System.Serializable]
public class INIs : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// NonSerialized keeps these out of Unity's serialization, and because they are static they
    /// outlive scene loads.
    /// </summary>
    [NonSerialized]
    public static string Lista;

    [NonSerialized]
    public static bool Leido;

    [NonSerialized]
    public static bool LeerRank;

    [NonSerialized]
    public static bool Nuevo;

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
