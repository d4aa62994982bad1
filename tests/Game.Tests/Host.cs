using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Does the host's part for a test: a fresh engine, data folder and game state.</summary>
static class Host
{
    /// <summary>Starts in the given scene with no objects, an empty data folder and every static
    /// value of the game back to its initial value.</summary>
    public static string New(string scene = "")
    {
        Engine.Reset(scene);
        string data = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
        foreach (Type type in typeof(INICIO).Assembly.GetTypes())
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            type.TypeInitializer?.Invoke(null, null);
        }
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
