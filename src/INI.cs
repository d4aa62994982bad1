using System;
using UnityScript.Lang;

/// <summary>
/// Static values shared across scenes: the new player's name, the ranking row being shown and
/// the rank-file request; they persist between scene loads because no instance owns them.
/// </summary>
[System.Serializable]
public class INI : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set when the name entry opens; Matriz.ANALISIS then takes MiPlayerNew as the player name.
    /// </summary>
    [NonSerialized]
    public static bool CargarName;

    [NonSerialized]
    public static string MiPlayerNew;

    /// <summary>
    /// Name, score and place of the ranking row that PlayerPos shows next.
    /// </summary>
    [NonSerialized]
    public static string PlayersList;

    [NonSerialized]
    public static string ScoreList;

    [NonSerialized]
    public static int Cambia2;

    /// <summary>
    /// PuntoCRank writes the rank file on its next Update while this is true.
    /// </summary>
    [NonSerialized]
    public static bool SalvarRank;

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
