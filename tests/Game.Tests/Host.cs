using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Does the host's part for a test: a fresh engine, data folder and game state.</summary>
static class Host
{
    static readonly int port;
    static GameServer server;
    static Dictionary<FieldInfo, object> initial;

    /// <summary>Points the game's fixed server addresses at this machine, as HTTP_PROXY does for
    /// a player running the start against the server stand-in.</summary>
    static Host()
    {
        var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Environment.SetEnvironmentVariable("HTTP_PROXY", "http://127.0.0.1:" + port);
    }

    /// <summary>Starts the server stand-in and returns its data folder, where a test writes the
    /// files the game downloads (DATA/EAW2Players/{Ana answers any host's /EAW2Players/{Ana).</summary>
    public static string Serve()
    {
        StopServer();
        string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"), "DATA");
        Directory.CreateDirectory(data);
        server = new GameServer(port, data);
        server.Start();
        return data;
    }

    /// <summary>Stops the server stand-in: nothing listens any more.</summary>
    public static void StopServer()
    {
        server?.Stop();
        server = null;
    }

    /// <summary>Runs frames until the condition holds or the real time runs out.</summary>
    public static bool Until(Func<bool> condition, float seconds = 5)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.Elapsed.TotalSeconds > seconds) return false;
            Engine.Frame();
            System.Threading.Thread.Sleep(5);
        }
        return true;
    }

    /// <summary>Starts in the given scene with no objects, an empty data folder and every static
    /// value of the game back to its initial value.</summary>
    public static string New(string scene = "")
    {
        Engine.Reset(scene);
        string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
        // A type initializer runs once a process (invoking it again does not rerun it), so the
        // values it gives are taken on the first call, before any test changes them.
        if (initial == null)
        {
            initial = new Dictionary<FieldInfo, object>();
            foreach (Type type in typeof(INICIO).Assembly.GetTypes())
            {
                if (type.ContainsGenericParameters) continue;
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly) initial[f] = f.GetValue(null);
            }
        }
        foreach (var (f, value) in initial) f.SetValue(null, value is Array array ? array.Clone() : value);
        return Application.persistentDataPath;
    }

    /// <summary>A new object holding a component of type T.</summary>
    public static T Make<T>(string name = null) where T : Component =>
        new GameObject(name ?? typeof(T).Name).AddComponent<T>();

    /// <summary>A new object, inactive unless asked, optionally with one more component.</summary>
    public static GameObject Obj(string name, bool active = false, Type with = null)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        if (with != null) go.AddComponent(with);
        return go;
    }

    public static string Text(GameObject go) => go.GetComponent<UnityEngine.UI.Text>().text;
}
