using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene setups: for each scene the objects its scripts find by name or path, what they are
/// handed in the inspector, and the parts those need. Creation order stands in for the script
/// execution order. Art is a blank placeholder named as the code tests it.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        Engine.scenes["Intro"] = () => O("IntroMenu", typeof(IntroMenuC));
        Engine.scenes["LoadingIntro"] = () => O("Loading", typeof(loadingScene));
        Engine.scenes["loading_ToMenu"] = () => O("Loading", typeof(loadingScene));
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["Gra1"] = () => Game("Gra1");
        Engine.scenes["WinterScene"] = () => Game("WinterScene");
        Engine.scenes["Valley"] = () => Game("Valley");
        Engine.scenes["StartMenu"] = StartMenu;
        Engine.scenes["BallShop"] = BallShop;
        Engine.scenes["SkyEffects"] = SkyEffects;
    }

    // The object at that path from a scene root, made (with its parents) when missing, with those parts.
    public static GameObject O(string path, params Type[] parts)
    {
        var names = path.Split('/');
        var root = UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects().FirstOrDefault(g => g.name == names[0])
            ?? new GameObject(names[0], Ui(names.Length > 1 ? new Type[0] : parts));
        return Child(root, string.Join("/", names.Skip(1)), parts);
    }

    // The object at that path below parent, made when missing, with those parts.
    public static GameObject Child(GameObject parent, string path, params Type[] parts)
    {
        var go = parent;
        var names = path.Length == 0 ? new string[0] : path.Split('/');
        for (int i = 0; i < names.Length; i++)
        {
            var t = go.transform.Find(names[i]);
            if (t == null)
            {
                var made = new GameObject(names[i], Ui(i == names.Length - 1 ? parts : new Type[0]));
                made.transform.parent = go.transform;
                t = made.transform;
            }
            go = t.gameObject;
        }
        foreach (var p in parts)
            if (go.GetComponent(p) == null && p != typeof(RectTransform)) go.AddComponent(p);
        return go;
    }

    // UI parts sit on a RectTransform.
    static Type[] Ui(Type[] parts)
    {
        return parts.Any(p => p.Namespace == "UnityEngine.UI") ? parts.Concat(new[] { typeof(RectTransform) }).ToArray() : parts;
    }

    public static T C<T>(string path) where T : Component { return O(path, typeof(T)).GetComponent<T>(); }
    static T C<T>(GameObject parent, string path) where T : Component { return Child(parent, path, typeof(T)).GetComponent<T>(); }

    public static Sprite S(string name) { return Resources.Load<Sprite>("sprites/" + name); }
    static Texture Tx(string name) { return Resources.Load<Texture>("textures/" + name); }
    static Material M(string name) { return Resources.Load<Material>("materials/" + name); }

    static GameObject Tagged(GameObject go, string tag) { go.tag = tag; return go; }

    // A placeholder prefab, out of the scene, built by build.
    static GameObject Prefab(string name, Action<GameObject> build = null)
    {
        var go = new GameObject(name);
        if (build != null) build(go);
        return Engine.Asset(go);
    }

    // A clip of the object's Animation: its length, whether it loops, and its events (name@time).
    static void Clip(Animation a, string name, float length, bool loop = false, params string[] events)
    {
        var clip = new AnimationClip { length = length, wrapMode = loop ? WrapMode.Loop : WrapMode.Once };
        foreach (var e in events)
        {
            var p = e.Split('@');
            clip.AddEvent(new AnimationEvent { functionName = p[0], time = float.Parse(p[1], System.Globalization.CultureInfo.InvariantCulture) });
        }
        a.AddClip(clip, name);
    }

    // The sound manager with a source of its own for every sound it names.
    static void Sounds()
    {
        var sm = C<SoundManager>("SoundManager");
        foreach (var f in typeof(SoundManager).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(AudioSource)))
            f.SetValue(sm, C<AudioSource>(sm.gameObject, f.Name));
    }

    static void Menu()
    {
        Sounds();
        O("Language", typeof(chooseLanguage));
        var m = C<menuControl>("Canvas");
        m.panelBtns = O("Canvas/panelBtns");
        m.panelQuit = O("Canvas/panelQuit");
        m.panelTips = O("Canvas/panelTips");
        m.panelDonate = O("Canvas/panelDonate");
        m.joystickPanel = O("Canvas/joystickPanel");
        m.btnDonate = O("Canvas/panelBtns/btnDonate", typeof(Button), typeof(Image));
        m.JoystickImage = C<Image>("Canvas/joystickPanel/joystickImage");
        m.joyTXT = C<Text>("Canvas/joystickPanel/joyTXT");
        m.joySprite = new[] { S("joystickStatic"), S("joystickDynamic") };
        foreach (var f in typeof(menuControl).GetFields().Where(f => f.FieldType == typeof(Text) && f.GetValue(m) == null))
            f.SetValue(m, C<Text>("Canvas/panelTips/" + f.Name));
        foreach (var panel in new[] { "panelQuit", "panelTips", "panelDonate", "joystickPanel" })
            O("Canvas/" + panel + "/btnClose", typeof(setParentOff), typeof(onEnableSound));
        var lang = C<changeLanguage>("Canvas/panelBtns/btnLanguage");
        lang.flagaImage = C<Image>("Canvas/panelBtns/btnLanguage/flag");
        lang.flaga = Enumerable.Range(0, 10).Select(i => S("flag" + i)).ToArray();
        O("Canvas/panelBtns/btnPlay", typeof(playGame), typeof(Button));
        O("Canvas/panelBtns/btnQuit", typeof(quitGame), typeof(Button));
        O("Canvas/panelDonate/btnAd", typeof(UnityAdsExample), typeof(Button));
    }
}
