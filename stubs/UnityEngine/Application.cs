// Stand-in for the Unity engine's runtime services: Application, scenes, PlayerPrefs, Time,
// Screen, Debug and WWW (a real HTTP GET).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        public static string persistentDataPath
        {
            get
            {
                // Unity uses a fixed folder chosen per platform. This stub reads the
                // PERSISTENT_DATA_PATH environment variable instead, falls back to a persistent
                // folder under the working directory, and creates the folder on every read.
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "persistent");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void LoadLevel(string name) => Engine.LoadScene(name);
        public static AsyncOperation LoadLevelAsync(string name) { Engine.LoadScene(name); return new AsyncOperation(); }
        /// <summary>
        /// This only prints the address, while Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
        /// <summary>
        /// This only sets the flag that stops Engine.Run and the start's frame loop, while Unity
        /// closes the player.
        /// </summary>
        public static void Quit() => Engine.QuitRequested = true;
    }

    /// <summary>Done once the scene it asked for has loaded.</summary>
    public class AsyncOperation : YieldInstruction
    {
        readonly int frame = Engine.frameCount;
        public bool isDone => Engine.frameCount > frame;
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static bool fullScreen;
        public static int sleepTimeout;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
    }

    /// <summary>Saved as one "type key=value" line each in a file under persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, object> Values()
        {
            string file = FilePath;
            if (loadedFrom == file) return values;
            loadedFrom = file;
            values.Clear();
            if (File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] kind = line.Split(' ', 2), pair = kind[1].Split('=', 2);
                    string key = Uri.UnescapeDataString(pair[0]), text = Uri.UnescapeDataString(pair[1]);
                    values[key] = kind[0] == "i" ? int.Parse(text, CultureInfo.InvariantCulture)
                        : kind[0] == "f" ? float.Parse(text, CultureInfo.InvariantCulture) : (object)text;
                }
            return values;
        }

        static void Set(string key, object value)
        {
            Values()[key] = value;
            // Every set rewrites the whole file at once, while Unity keeps changes in memory until
            // PlayerPrefs.Save or quit.
            File.WriteAllLines(FilePath, values.Select(p =>
                (p.Value is int ? "i " : p.Value is float ? "f " : "s ") + Uri.EscapeDataString(p.Key) + "=" +
                Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
        }

        static T Get<T>(string key, T defaultValue) => Values().TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static bool HasKey(string key) => Values().ContainsKey(key);
    }

    /// <summary>An HTTP GET; HttpClient takes the proxy from HTTP_PROXY.</summary>
    public class WWW : YieldInstruction
    {
        /// <summary>
        /// Requests give up after ten seconds here, which Unity's WWW does not do.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;

        public WWW(string url)
        {
            request = Fetch(url);
        }

        static async Task<string> Fetch(string url)
        {
            using HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        }

        public bool isDone => request.IsCompleted;
        public string text => request.IsCompletedSuccessfully ? request.Result : "";
        public string error => request.IsFaulted ? request.Exception.InnerException.Message : null;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName) => Application.LoadLevelAsync(sceneName);
    }
}
