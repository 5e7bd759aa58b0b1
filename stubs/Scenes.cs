// A plain stand-in for the Unity engine: scene loading, the application calls and PlayerPrefs.
// A load lands at the start of the next frame, where the host's builder for that scene name
// creates its objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static void LoadSceneAsync(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        public static Scene GetSceneAt(int index)
        {
            return new Scene { name = Engine.sceneName };
        }
    }
}

namespace UnityEngine
{
    public static class Application
    {
        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }

        public static void LoadLevelAsync(string name)
        {
            SceneManagement.SceneManager.LoadSceneAsync(name);
        }

        /// <summary>
        /// There is no browser here: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>
    /// Kept in memory; when the host names a file, loaded from it and written back on each change,
    /// one key=value a line, as the device keeps them between runs.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);
        static string file;

        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                var at = line.IndexOf('=');
                if (at > 0)
                {
                    values[line.Substring(0, at)] = line.Substring(at + 1);
                }
            }
        }

        internal static IEnumerable<string> Lines()
        {
            return values.Select(pair => pair.Key + "=" + pair.Value);
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var text) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out var text) ? text : "";
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }

        public static void Save()
        {
            if (file != null)
            {
                File.WriteAllLines(file, Lines());
            }
        }
    }
}
