// The start: does the host's part for the game's first screen. It creates that screen's objects
// with the game's own components (the save controller, the menu, the connectivity check and the
// name entry), runs the frame loop for a few seconds of game time and prints what happened.
// Usage: Start [NAME]  (NAME is typed into the name entry when the screen shows it)
using System;
using System.IO;
using UnityEngine;

static class Start
{
    static GameObject Panel(string name)
    {
        var panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }

    /// <summary>Runs frames of 0.1 s that also last 0.1 s of real time, so the server's answers
    /// arrive while the screen is up.</summary>
    static void Play(float seconds)
    {
        for (float t = 0; t < seconds && !Engine.QuitRequested; t += 0.1f)
        {
            Engine.Frame();
            System.Threading.Thread.Sleep(100);
        }
    }

    static void Main(string[] args)
    {
        Engine.Reset("Menu");
        string save = Path.Combine(Application.persistentDataPath, "Potk9", "Potk9.sys");
        bool hadSave = File.Exists(save);

        new GameObject("PuntoControlS").AddComponent<PuntoControlS>();
        var menu = new GameObject("MENU").AddComponent<MENUOn>();
        menu.StartBTN = Panel("StartBTN");
        menu.StartINI = Panel("StartINI");
        menu.Names = Panel("Names");
        menu.FTPList = Panel("FTPList");
        var entry = new GameObject("NameEntry").AddComponent<Matriz>();
        entry.transform.parent = menu.Names.transform;
        var check = new GameObject("Conexion").AddComponent<Conexion>();
        check.bot = Panel("bot");
        check.ConMSG = Panel("ConMSG");
        check.UPDATER = Panel("UPDATER");

        Play(1.5f);
        bool askedName = menu.Names.activeSelf;
        if (askedName && args.Length > 0)
        {
            INI.MiPlayerNew = args[0];
            entry.ANALISIS();
        }
        Play(2f);

        Console.WriteLine(hadSave ? $"save loaded from {save}" : $"new save created at {save}");
        Console.WriteLine($"Lecturas: {INICIO.Lecturas}");
        Console.WriteLine($"player name: {INICIO.MiPlayerON}");
        if (askedName) Console.WriteLine(args.Length > 0 ? $"name entry shown; entered {args[0]}" : "name entry shown, start buttons hidden");
        else Console.WriteLine("start buttons shown");
        if (Conexion.NETs) Console.WriteLine("server reachable");
        else if (check.ConMSG.activeSelf) Console.WriteLine("server unreachable" + (check.UPDATER.activeSelf ? ", updater shown" : ""));
        else Console.WriteLine("server not checked: the screen closed first");
        Console.WriteLine("scene requested: " + (Engine.RequestedScene ?? "none"));
    }
}
