using System;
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
        string data = Path.Combine(TempFolder(), "DATA");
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
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", TempFolder());
        foreach (var initial in Initial)
            initial.Key.SetValue(null, Copy(initial.Value));
        return Application.persistentDataPath;
    }

    static string TempFolder() => Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    /// <summary>Every static value of the game as its initialisers left it, read once.</summary>
    static readonly System.Collections.Generic.Dictionary<FieldInfo, object> Initial = Snapshot();

    static System.Collections.Generic.Dictionary<FieldInfo, object> Snapshot()
    {
        var values = new System.Collections.Generic.Dictionary<FieldInfo, object>();
        foreach (Type type in typeof(INICIO).Assembly.GetTypes())
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) values[f] = Copy(f.GetValue(null));
        return values;
    }

    static object Copy(object value) => value is Array array ? array.Clone()
        : value is System.Collections.IList list && value.GetType().IsGenericType ? Activator.CreateInstance(value.GetType(), list) : value;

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

    public static void Near(Vector3 expected, Vector3 actual) =>
        Assert.True((expected - actual).magnitude < 1e-3f, $"{actual} is not {expected}");

    public static string Text(GameObject go) => go.GetComponent<UnityEngine.UI.Text>().text;
}
