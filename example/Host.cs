/*
 * Turns one typed line into an action on the running scene. Run splits the line into words, skips
 * blank lines and lines starting with #, and passes the words to Command. Errors caused by bad
 * input print as "? message", and later lines still run. Commands that move time forward call
 * Engine.Step in fixed Frame steps. The object commands resolve their paths through Find, which
 * Part builds on. Click and Trigger reach scripts by reflection, and they log exceptions thrown
 * inside the called method instead of letting them escape.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's side of a player's input: each typed command becomes the frames, touches, clicks and
/// contacts the engine would give the scripts. Object paths run from the scene's root and find
/// inactive objects too.
/// </summary>
public static class Host
{
    /// <summary>
    /// One step of simulated time is 1/30 s, so "wait 1" takes 30 steps.
    /// </summary>
    public const float Frame = 1f / 30;

    /// <summary>
    /// A quoted run keeps its spaces and loses its quotes. For example, tap "Canvas/bag Open" gives
    /// the two words tap and Canvas/bag Open.
    /// </summary>
    public static void Run(string line)
    {
        // A path with spaces goes in double quotes.
        var w = System.Text.RegularExpressions.Regex.Matches(line, "\"[^\"]*\"|\\S+").Cast<System.Text.RegularExpressions.Match>()
            .Select(m => m.Value.Trim('"')).ToArray();
        // An empty line, or one whose first word begins with #, does nothing.
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        try { Command(w); }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
        {
            // Only input errors are caught here: an unknown command or name, an unparsable number,
            // or a missing word (an IndexOutOfRangeException on w[n]). Any other exception leaves
            // Run.
            Console.WriteLine("? " + e.Message);
        }
    }

    static void Command(string[] w)
    {
        switch (w[0])
        {
            case "wait":
                // Steps until the elapsed time reaches the asked seconds less 1e-4, so float
                // rounding in the running sum adds no extra frame. For "wait 0.1", it steps at t =
                // 0, 1/30 and 2/30, then stops. Zero or negative waits do nothing, and a quit
                // request ends the loop early.
                for (float t = 0; t < Num(w[1]) - 1e-4f && !Engine.quitRequested; t += Frame) Engine.Step(Frame);
                break;
            // A single Frame step follows the load, so the next command meets the scene one frame
            // after loading.
            case "load": SceneManager.LoadScene(w[1]); Engine.Step(Frame); break;
            // The third word is the method name, and a fourth word, if given, is its one argument.
            case "click": Click(Find(w[1]), w[2], w.Length > 3 ? w[3] : null); break;
            case "press": Part<EasyButton>(w[1]).Press(); break;
            case "release": Part<EasyButton>(w[1]).Release(); break;
            case "stick": EasyJoystick.instance.On_Manual(new Vector2(Num(w[1]), Num(w[2]))); break;
            case "tap": EasyTouch.Touch(Find(w[1])); break;
            case "enter": Trigger(w, "OnTriggerEnter"); break;
            case "stay": Trigger(w, "OnTriggerStay"); break;
            case "exit": Trigger(w, "OnTriggerExit"); break;
            // The key is held down unless the third word is exactly "up", so "key Jump" and "key
            // Jump down" both press it.
            case "key": Input.SetKey(w[1], w.Length < 3 || w[2] != "up"); break;
            case "axis": Input.SetAxis(w[1], Num(w[2])); break;
            // Enum.Parse is case-sensitive here. An unknown name throws ArgumentException, which
            // Run prints.
            case "platform": Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), w[1]); break;
            case "gui": GUI.Click(Num(w[1]), Num(w[2])); Engine.Step(Frame); break;
            case "show": Console.WriteLine(Show(Find(w[1]))); break;
            case "prefs":
                foreach (var p in PlayerPrefs.All()) Console.WriteLine(p.Key + " = " + p.Value);
                break;
            default: throw new ArgumentException("unknown command " + w[0]);
        }
    }

    /// <summary>
    /// Uses the invariant culture, so "0.5" parses with a dot on every machine, while "0,5" throws
    /// FormatException.
    /// </summary>
    static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    // An object by its path from the scene's root, active or not.
    public static GameObject Find(string path)
    {
        // Splits at the first slash only. "Canvas/bag/slot0" gives the root "Canvas" and the rest
        // "bag/slot0", which Transform.Find resolves below that root.
        var parts = path.Split(new[] { '/' }, 2);
        // Every root with that name is tried in turn, so a later root with the same name is used
        // when an earlier one lacks the rest of the path.
        foreach (var root in SceneManager.GetActiveScene().GetRootGameObjects().Where(g => g.name == parts[0]))
        {
            var t = parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
            if (t != null) return t.gameObject;
        }
        throw new ArgumentException("no object " + path);
    }

    public static T Part<T>(string path) where T : class
    {
        var part = Find(path).GetComponent<T>();
        if (part == null) throw new ArgumentException(path + " has no " + typeof(T).Name);
        return part;
    }

    // A UI button's onClick: that public method, on a script of the object or on the object itself.
    static void Click(GameObject go, string method, string argument)
    {
        // Candidates come in order: each script on the object, then the GameObject itself. The
        // first one with a matching method wins, and only it runs.
        foreach (var target in go.GetComponents<MonoBehaviour>().Cast<object>().Concat(new object[] { go }))
        {
            // A match is a public instance method with that name. It needs no parameters when no
            // argument is given, or exactly one IConvertible parameter (int, float, bool, string
            // and the like) when one is.
            var m = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (argument == null ? 0 : 1)
                    && (argument == null || typeof(IConvertible).IsAssignableFrom(x.GetParameters()[0].ParameterType)));
            if (m == null) continue;
            var args = argument == null ? new object[0]
                : new[] { Convert.ChangeType(argument, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            // An exception inside the called method is logged with its own stack, and the command
            // still counts as done.
            try { m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return;
        }
        throw new ArgumentException(go.name + " has no method " + method);
    }

    // The physics engine's trigger message to the object's scripts, with the other's collider.
    static void Trigger(string[] w, string message)
    {
        // The other object's collider is found first, so a missing collider fails before any
        // script gets the message.
        var other = Part<Collider>(w[2]);
        foreach (var script in Find(w[1]).GetComponents<MonoBehaviour>())
        {
            // Non-public handlers count too. Every script that has the method gets the call,
            // unlike Click, which stops at the first match.
            var m = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null) continue;
            try { m.Invoke(script, new object[] { other }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }

    // The object's state: active, position, rotation and each part's state.
    public static string Show(GameObject go)
    {
        // Three states are told apart: active in the hierarchy, active itself but under an
        // inactive parent, or inactive itself.
        var s = go.name + (go.activeInHierarchy ? " active" : go.activeSelf ? " active (parent hidden)" : " inactive")
            + " pos " + go.transform.position + " rot " + go.transform.eulerAngles;
        // Each component takes the first branch below that fits, so branch order matters.
        // Components that fit none, such as Transform, add no line. Fill and intensity print up to
        // three decimals in the invariant culture, so 0.33333 shows as 0.333 and 1 as 1.
        foreach (var c in go.GetComponents<Component>())
        {
            var text = c as Text;
            var image = c as Image;
            var renderer = c as Renderer;
            if (text != null) s += "\n  Text \"" + text.text + "\" " + text.color;
            else if (image != null) s += "\n  Image " + (image.sprite ? image.sprite.name : "-") + " fill " + image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture) + " " + image.color + (image.enabled ? "" : " disabled");
            else if (c is Button) s += "\n  Button interactable " + ((Button)c).interactable;
            else if (c is AudioSource) s += "\n  AudioSource " + (((AudioSource)c).isPlaying ? "playing" : "stopped") + (((AudioSource)c).mute ? " muted" : "");
            else if (c is ParticleSystem) s += "\n  ParticleSystem " + (((ParticleSystem)c).isPlaying ? "playing" : "stopped");
            else if (renderer != null) s += "\n  " + c.GetType().Name + (renderer.enabled ? " enabled" : " disabled") + " material " + renderer.material.color + " texture " + (renderer.material.mainTexture ? renderer.material.mainTexture.name : "-");
            else if (c is Light) s += "\n  Light " + ((Light)c).color + " intensity " + ((Light)c).intensity.ToString("0.###", CultureInfo.InvariantCulture) + " cookie " + (((Light)c).cookie ? ((Light)c).cookie.name : "-");
            else if (c is Camera) s += "\n  Camera " + (((Camera)c).enabled ? "enabled" : "disabled") + " depth " + ((Camera)c).depth;
            else if (c is Animation) s += "\n  Animation playing " + string.Join(",", ((Animation)c).Playing());
            else if (c is Collider) s += "\n  " + c.GetType().Name + (((Collider)c).enabled ? " enabled" : " disabled");
            else if (c is Rigidbody) s += "\n  Rigidbody velocity " + ((Rigidbody)c).velocity + (((Rigidbody)c).isKinematic ? " kinematic" : "");
            else if (c is GUIText) s += "\n  GUIText \"" + ((GUIText)c).text + "\" size " + ((GUIText)c).fontSize;
            else if (c is GUITexture) s += "\n  GUITexture inset " + ((GUITexture)c).pixelInset;
            else if (c is Behaviour && !(c is Transform)) s += "\n  " + c.GetType().Name + (((Behaviour)c).enabled ? "" : " disabled");
        }
        return s;
    }
}
