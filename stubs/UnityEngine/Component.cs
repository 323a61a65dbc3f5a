// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the GetComponent family,
// enabled with OnEnable/OnDisable, coroutines, Invoke and print.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        static long made;
        // Creation order, which stands in for Unity's script execution order.
        internal long order = ++made;
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public T GetComponent<T>() where T : class { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() where T : class { return owner.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() where T : class { return owner.GetComponentInParent<T>(); }

        // A copy made by Instantiate: the engine's own state of the part starts afresh.
        internal Component CloneFor(GameObject go)
        {
            // MemberwiseClone copies every field, private ones included, and leaves lists and
            // arrays of plain values shared by the copy and the original; Unity's Instantiate
            // copies only serialized fields, each into a copy of its own.
            var c = (Component)MemberwiseClone();
            c.owner = go;
            c.order = ++made;
            c.OnCloned();
            return c;
        }
        internal virtual void OnCloned() { }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, enabledCalled, started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (owner != null) Engine.Refresh(owner);
            }
        }

        internal override void OnCloned() { awoken = enabledCalled = started = false; }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(string methodName)
        {
            // Only a method with no parameters is found here; Unity's string overload can also
            // pass one argument to a one-parameter method.
            var m = Engine.FindMethod(GetType(), methodName, 0);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }
        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public void StopCoroutine(string methodName) { Engine.coroutines.RemoveAll(c => c.owner == this && c.methodName == methodName); }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.InvokeCall { owner = this, methodName = methodName, due = Time.time + time });
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal float resumeAt;
        internal int resumeFrame;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
