// Stand-in for Unity's data and app services: PlayerPrefs, Resources, TextAsset, Application,
// SystemLanguage and Debug.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // Saved settings, kept in memory for the life of the process.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value ?? ""; }

        // A key saved with another type gives the default, as in Unity.
        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }
        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    // Assets under Resources/: a text asset is the file Resources/<path>.txt beside the game assembly.
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path.Replace('\\', '/') + ".txt");
            if (!File.Exists(file)) return null;
            return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
        }
    }

    public static class Application
    {
        public static string bundleIdentifier { get { return "com.example.game"; } }
        public static string version { get { return "1.0"; } }

        public static SystemLanguage systemLanguage { get; } = SystemLanguage.English;

        public static int targetFrameRate { get; set; } = -1;

        // A folder under the system temp folder, made when first asked for.
        public static string persistentDataPath
        {
            get
            {
                string dir = Path.Combine(Path.GetTempPath(), "game-persistent-data");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static bool HasQuit;

        public static void OpenURL(string url) { Printer.Print("OpenURL " + url); }

        public static void Quit()
        {
            HasQuit = true;
            Printer.Print("Application.Quit");
        }
    }

    public enum SystemLanguage { English }

    // Log lines are dropped: the stand-ins print what the game does outside itself
    public static class Debug
    {
        public static void Log(object message) { }
    }
}
