using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Drives the example's own scene setups and commands, as a player would from the start, and
/// returns what they printed.
/// </summary>
public static class Play
{
    // A fresh process (no objects, no saved prefs), then that scene is loaded.
    public static string Start(string scene, params string[] commands)
    {
        Fresh();
        return Load(scene, commands);
    }

    public static void Fresh()
    {
        Engine.Reset();
        Engine.scenes.Clear();
        Scenes.Register();
        // The game's shared statics start as in a new process.
        foreach (var f in typeof(dataItem).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public))
        {
            if (f.FieldType == typeof(bool)) f.SetValue(null, false);
            if (f.FieldType == typeof(bool[])) System.Array.Clear((bool[])f.GetValue(null));
        }
        dataItem.nazwaScenyLoad = "Menu";
        dataItem.idAllItemsBag = -1;
        ETPlayer.nrCamera = 0;
        Screen.width = 1280;
        Screen.height = 720;
        Application.platform = RuntimePlatform.LinuxPlayer;
        JoystickEvent.horseChange = false;
    }

    // That scene loaded now, its first frame run, then the commands.
    public static string Load(string scene, params string[] commands)
    {
        return Capture(() =>
        {
            Engine.LoadNow(scene);
            Host.Run("wait 0.034");
            foreach (var c in commands) Host.Run(c);
        });
    }

    public static string Run(params string[] commands)
    {
        return Capture(() => { foreach (var c in commands) Host.Run(c); });
    }

    public static string Capture(Action action)
    {
        var old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try { action(); }
        finally { Console.SetOut(old); }
        return text.ToString();
    }

    public static T Part<T>(string path) where T : class { return Host.Part<T>(path); }
    public static GameObject Find(string path) { return Host.Find(path); }
    public static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
}
