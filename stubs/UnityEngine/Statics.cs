// Stand-in for UnityEngine's static services: Time, Debug, PlayerPrefs (in memory for the process),
// Application, Input, Screen, GUI, Resources and RenderSettings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { Console.WriteLine("Exception: " + e); }
    }

    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
        // For the host: every key with its value.
        public static IEnumerable<KeyValuePair<string, object>> All() { return values; }
    }

    public enum RuntimePlatform { LinuxPlayer, WindowsPlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static void Quit() { Engine.quitRequested = true; Debug.Log("Application.Quit"); }
        // No browser here: the address is logged.
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> keys = new HashSet<string>();
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
        public static bool GetKey(string name) { return keys.Contains(name); }
        // For the host: the state of an axis or a key.
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
        public static void SetKey(string name, bool down) { if (down) keys.Add(name); else keys.Remove(name); }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public static class GUI
    {
        internal static readonly List<string> drawn = new List<string>();
        internal static Vector2? click;
        public static void Box(Rect position, string text) { drawn.Add("Box " + text); }
        public static bool Button(Rect position, string text)
        {
            drawn.Add("Button " + text + " " + position);
            return click.HasValue && position.Contains(click.Value);
        }
        // For the host: a click at a screen point in the next frame, and what OnGUI drew in the last.
        public static void Click(float x, float y) { click = new Vector2(x, y); }
        public static IEnumerable<string> Drawn() { return drawn; }
    }

    public static class Resources
    {
        // A blank placeholder asset of that type, named after the path's last part.
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path.Substring(path.LastIndexOf('/') + 1) };
        }
        public static Object Load(string path) { return Load<Texture>(path); }
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
    }
}
