// Stand-in for the Unity player loop, written for this project: it keeps the scene's objects, wakes
// them (Awake, OnEnable, Start), steps frames (Update, coroutines, Invoke, animations, nav agents,
// OnGUI, destroys, scene loads) and holds the host's scene setups. It draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The host's setup for each scene name: it creates that scene's objects.
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static bool quitRequested;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static string activeScene = "";
        internal static string pendingScene;
        internal static int frame;
        static bool building, awakePhase;

        internal class InvokeCall { public MonoBehaviour owner; public string methodName; public float due; }

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.isAsset && !g.destroyed).ToList(); }

        // Takes an object and its children out of the scene: a prefab or other asset that
        // Instantiate copies. It is never found, woken or updated.
        public static GameObject Asset(GameObject go)
        {
            foreach (var g in Tree(go)) { g.isAsset = true; objects.Remove(g); }
            return go;
        }

        internal static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToList())
                foreach (var g in Tree(child.gameObject)) yield return g;
        }

        static IEnumerable<Behaviour> Behaviours(GameObject go)
        {
            return Tree(go).SelectMany(g => g.components.OfType<Behaviour>()).OrderBy(b => b.order).ToList();
        }

        // Brings the scripts of go and its children in line with their active and enabled state.
        internal static void Refresh(GameObject go)
        {
            if (building || go.isAsset || go.destroyed) return;
            foreach (var b in Behaviours(go)) Refresh(b);
        }

        static void Refresh(Behaviour b)
        {
            if (b.destroyed || b.owner.isAsset) return;
            bool active = b.owner.activeInHierarchy;
            if (!active) coroutines.RemoveAll(c => c.owner == b);
            if (active && !b.awoken)
            {
                b.awoken = true;
                Message(b, "Awake");
            }
            if (awakePhase) return;
            bool on = b.owner.activeInHierarchy && b.enabled;
            if (on && !b.enabledCalled)
            {
                b.enabledCalled = true;
                Message(b, "OnEnable");
            }
            else if (!on && b.enabledCalled)
            {
                b.enabledCalled = false;
                Message(b, "OnDisable");
            }
        }

        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        // A script's method by name, of any access; params -1 takes none or one.
        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            string key = type.FullName + ":" + name + ":" + parameters;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    int n = m.GetParameters().Length;
                    if (m.Name == name && (parameters < 0 ? n <= 1 : n == parameters)) { found = m; break; }
                }
            methods[key] = found;
            return found;
        }

        internal static void Message(Behaviour b, string name, params object[] args)
        {
            if (!(b is MonoBehaviour)) return;
            var m = FindMethod(b.GetType(), name, args.Length);
            if (m == null) return;
            var result = Call(b, m, args);
            if (result is IEnumerator) StartCoroutine((MonoBehaviour)b, (IEnumerator)result, null);
        }

        // As in Unity, an exception in a script is logged and the frame goes on.
        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return null;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more) { coroutines.Remove(c); return; }
            // Only WaitForSeconds delays here; any other yielded value, a Coroutine included,
            // waits one frame, where Unity would wait for that coroutine to finish.
            var wait = c.routine.Current as WaitForSeconds;
            c.resumeAt = wait != null ? Time.time + wait.seconds : 0;
            c.resumeFrame = frame + 1;
        }

        // One frame of the given seconds of real time.
        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += seconds;

            // This loop sends no FixedUpdate or LateUpdate, which Unity's player loop does.
            var live = SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).OrderBy(b => b.order).ToList();
            foreach (var b in live)
                if (b.enabledCalled && !b.started && !b.destroyed)
                {
                    b.started = true;
                    Message(b, "Start");
                }
            foreach (var b in live)
                if (b.enabledCalled && b.started && !b.destroyed) Message(b, "Update");

            foreach (var c in coroutines.ToList())
                if (coroutines.Contains(c) && frame >= c.resumeFrame && Time.time >= c.resumeAt && c.owner.owner.activeInHierarchy)
                    Advance(c);
            foreach (var i in invokes.ToList())
                if (Time.time >= i.due && invokes.Remove(i) && !i.owner.destroyed)
                {
                    // A name with no zero-parameter method is skipped silently here; Unity logs an
                    // error.
                    var m = FindMethod(i.owner.GetType(), i.methodName, 0);
                    if (m != null) Call(i.owner, m, new object[0]);
                }

            foreach (var go in SceneObjects().Where(g => g.activeInHierarchy).ToList())
                foreach (var part in go.components.OfType<Behaviour>().Where(b => b.enabled).OfType<ITicking>().ToList())
                    part.Tick(Time.deltaTime);

            GUI.drawn.Clear();
            // OnGUI is sent once a frame here; Unity may call it several times a frame, once for
            // each GUI event.
            foreach (var b in live)
                if (b.enabledCalled && b.started && !b.destroyed) Message(b, "OnGUI");
            GUI.click = null;

            EndOfFrame();
        }

        internal interface ITicking { void Tick(float deltaTime); }

        static void EndOfFrame()
        {
            foreach (var o in toDestroy.ToList()) DestroyNow(o);
            toDestroy.Clear();
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                LoadNow(name);
            }
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            var go = o as GameObject;
            if (go == null)
            {
                var c = (Component)o;
                var b = c as Behaviour;
                if (b != null && b.enabledCalled) { b.enabledCalled = false; Message(b, "OnDisable"); }
                if (b != null && b.awoken) Message(b, "OnDestroy");
                c.destroyed = true;
                c.owner.components.Remove(c);
                coroutines.RemoveAll(x => x.owner == c);
                return;
            }
            var tree = Tree(go).ToList();
            foreach (var b in tree.SelectMany(g => g.components.OfType<Behaviour>()).ToList())
                if (b.enabledCalled) { b.enabledCalled = false; Message(b, "OnDisable"); }
            foreach (var b in tree.SelectMany(g => g.components.OfType<Behaviour>()).ToList())
                if (b.awoken) Message(b, "OnDestroy");
            go.transform.SetParentKeepingLocal(null);
            foreach (var g in tree)
            {
                g.destroyed = true;
                foreach (var c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            coroutines.RemoveAll(x => x.owner.destroyed);
            invokes.RemoveAll(x => x.owner.destroyed);
        }

        // Destroys the old scene's objects, runs the setup of the new one and wakes what it made.
        public static void LoadNow(string name)
        {
            foreach (var go in SceneObjects().Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
            coroutines.Clear();
            invokes.Clear();
            activeScene = name;
            int first = objects.Count;
            Action setup;
            building = true;
            try
            {
                if (scenes.TryGetValue(name, out setup)) setup();
                else Debug.Log("Scene '" + name + "' has no setup: an empty scene is loaded.");
            }
            finally { building = false; }
            var made = objects.Skip(first).Where(g => !g.isAsset).ToList();
            var parts = made.SelectMany(g => g.components.OfType<Behaviour>()).OrderBy(b => b.order).ToList();
            awakePhase = true;
            try { foreach (var b in parts) Refresh(b); }
            finally { awakePhase = false; }
            foreach (var b in parts) Refresh(b);
        }

        // Back to a new process: no objects, no saved prefs, time at 0.
        public static void Reset()
        {
            foreach (var go in SceneObjects().Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
            objects.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear();
            pendingScene = null; activeScene = ""; quitRequested = false;
            Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            Input.axes.Clear(); Input.keys.Clear();
            GUI.click = null;
            RenderSettings.skybox = null;
            RenderSettings.ambientLight = Color.black;
        }

        internal static Object Clone(Object original, Action<GameObject> place)
        {
            var component = original as Component;
            var source = component != null ? component.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            bool wasBuilding = building;
            building = true;
            GameObject copy;
            try { copy = CopyTree(source, map); }
            finally { building = wasBuilding; }
            foreach (var c in map.Values.OfType<Component>()) Relink(c, map);
            copy.name = source.name + "(Clone)";
            if (place != null) place(copy);
            Refresh(copy);
            return component != null ? map[component] : copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var types = source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0];
            var go = new GameObject(source.name, types) { tag = source.tag };
            if (!source.activeSelf) go.SetActive(false);
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (var c in source.components)
            {
                if (c is Transform) continue;
                var cc = c.CloneFor(go);
                go.components.Add(cc);
                map[c] = cc;
            }
            foreach (var child in source.transform.children)
                CopyTree(child.gameObject, map).transform.SetParentKeepingLocal(go.transform);
            return go;
        }

        // References that pointed inside the copied tree point at the copies.
        static void Relink(Component c, Dictionary<Object, Object> map)
        {
            // Only single Object fields and Object arrays are remapped; a List of Objects still
            // points at the originals, where Unity's Instantiate would remap it too.
            for (var t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(c);
                    var o = value as Object;
                    Object mapped;
                    if (o != null && map.TryGetValue(o, out mapped)) f.SetValue(c, mapped);
                    var array = value as Array;
                    if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
                    {
                        var fresh = (Array)array.Clone();
                        for (int i = 0; i < fresh.Length; i++)
                        {
                            var e = fresh.GetValue(i) as Object;
                            if (e != null && map.TryGetValue(e, out mapped)) fresh.SetValue(mapped, i);
                        }
                        f.SetValue(c, fresh);
                    }
                }
        }
    }
}
