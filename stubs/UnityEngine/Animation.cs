// Stand-in for UnityEngine.Animation and its states and clips: a started state stays enabled for its
// length of scaled time (looping clips go on), a cross-fade lets the others fade out for its length,
// queued states start when the playing ones end, and a clip's events send their message to the object
// as the state passes their time.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unity's WrapMode also has Clamp, PingPong and ClampForever; only these three exist here.
    /// </summary>
    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

    public class AnimationEvent
    {
        public string functionName;
        public float time;
    }

    public class AnimationClip : Object
    {
        /// <summary>
        /// Settable here, one second by default; Unity's is read-only.
        /// </summary>
        public float length = 1;
        public WrapMode wrapMode;
        internal readonly List<AnimationEvent> events = new List<AnimationEvent>();
        public void AddEvent(AnimationEvent evt) { events.Add(evt); }
    }

    public class AnimationState
    {
        internal AnimationClip clip;
        internal float time;
        internal float fadeLeft = -1;
        public bool enabled;
        public string name;
        public float length { get { return clip.length; } }
    }

    public class Animation : Behaviour, Engine.ITicking
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        List<string> queue = new List<string>();
        public AnimationClip clip = new AnimationClip { name = "default" };

        // For the host: a clip of this object's, with its length, wrap mode and events.
        public void AddClip(AnimationClip clip, string newName)
        {
            clip.name = newName;
            states[newName] = new AnimationState { clip = clip, name = newName };
        }

        public AnimationState this[string name]
        {
            // An unknown name gives a new one-second state here; Unity's indexer gives null.
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s))
                    states[name] = s = new AnimationState { clip = new AnimationClip { name = name }, name = name };
                return s;
            }
        }

        public bool isPlaying { get { return states.Values.Any(s => s.enabled); } }

        void Start(string name, bool stopOthers)
        {
            if (stopOthers) foreach (var s in states.Values) s.enabled = false;
            var state = this[name];
            state.enabled = true;
            state.time = 0;
            state.fadeLeft = -1;
        }
        /// <summary>
        /// Always returns true and plays any name; Unity's returns false for a clip it does not
        /// have.
        /// </summary>
        public bool Play(string name) { queue.Clear(); Start(name, true); return true; }
        public void CrossFade(string name) { CrossFade(name, 0.3f); }
        // The others fade out: they stay enabled for the fade's length, then stop.
        public void CrossFade(string name, float fadeLength)
        {
            queue.Clear();
            foreach (var s in states.Values)
                if (s.enabled && s.name != name && (s.fadeLeft < 0 || s.fadeLeft > fadeLength)) s.fadeLeft = fadeLength;
            Start(name, false);
        }
        public void Blend(string name) { Start(name, false); }
        public void CrossFadeQueued(string name) { CrossFadeQueued(name, 0.3f); }
        /// <summary>
        /// Unlike Unity's, this returns no state and ignores fadeLength.
        /// </summary>
        public void CrossFadeQueued(string name, float fadeLength)
        {
            if (isPlaying) queue.Add(name); else Start(name, true);
        }

        void Engine.ITicking.Tick(float deltaTime)
        {
            foreach (var s in states.Values.Where(s => s.enabled).ToList())
            {
                float before = s.time;
                s.time += deltaTime;
                foreach (var e in s.clip.events.ToList())
                    if (e.time > before && e.time <= s.time || (before == 0 && e.time == 0 && deltaTime > 0))
                        gameObject.SendMessage(e.functionName, SendMessageOptions.DontRequireReceiver);
                if (s.fadeLeft >= 0 && (s.fadeLeft -= deltaTime) <= 0)
                {
                    s.enabled = false;
                    s.fadeLeft = -1;
                }
                else if (s.time >= s.length)
                {
                    if (s.clip.wrapMode == WrapMode.Loop) s.time -= s.length;
                    else s.enabled = false;
                }
            }
            if (!isPlaying && queue.Count > 0)
            {
                var next = queue[0];
                queue.RemoveAt(0);
                Start(next, true);
            }
        }

        internal override void OnCloned()
        {
            base.OnCloned();
            states = states.ToDictionary(p => p.Key, p => new AnimationState { clip = p.Value.clip, name = p.Key });
            queue = new List<string>();
        }

        // For the host: the states now playing.
        public IEnumerable<string> Playing() { return states.Values.Where(s => s.enabled).Select(s => s.name); }
    }

    /// <summary>
    /// Goes straight to the destination at a fixed 3.5 units a second, with no path or obstacles;
    /// SetDestination always returns true.
    /// </summary>
    public class NavMeshAgent : Behaviour, Engine.ITicking
    {
        const float speed = 3.5f;
        Vector3? destination;
        bool stopped;
        public bool SetDestination(Vector3 target) { destination = target; return true; }
        public void Stop() { stopped = true; }
        public void Resume() { stopped = false; }
        public bool isStopped { get { return stopped; } }

        void Engine.ITicking.Tick(float deltaTime)
        {
            if (stopped || destination == null) return;
            var to = destination.Value - transform.position;
            float step = speed * deltaTime;
            transform.position = to.magnitude <= step ? destination.Value : transform.position + to / to.magnitude * step;
        }
    }
}
