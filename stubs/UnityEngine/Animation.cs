// Stand-in for Unity 4's legacy animation system: Animation, AnimationState, AnimationClip, AnimationEvent, their
// enums and AnimationCurve. Poses are not modelled; states keep time, speed, weight, wrap mode and layer, and clip
// events are sent to the GameObject as messages while time passes them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public enum AnimationBlendMode { Blend = 0, Additive = 1 }

    /// <summary>
    /// A named function call placed at a time on a clip; the Animation sends it to its GameObject.
    /// </summary>
    public sealed class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
        public int intParameter { get; set; }

        public AnimationEvent()
        {
            functionName = "";
        }
    }

    /// <summary>
    /// Clip data: length, wrap mode and events. Events live on the clip, so every Animation using it shares them.
    /// </summary>
    public sealed class AnimationClip : Object
    {
        readonly List<AnimationEvent> eventList = new List<AnimationEvent>();

        /// <summary>Builds a clip without keyframes, as tests and the host need.</summary>
        public AnimationClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }

        public float length { get; private set; }

        public WrapMode wrapMode { get; set; }

        /// <summary>A copy of the events, sorted by time; assigning replaces them all.</summary>
        public AnimationEvent[] events
        {
            get { return eventList.ToArray(); }
            set
            {
                eventList.Clear();
                if (value != null) foreach (AnimationEvent e in value) AddEvent(e);
            }
        }

        public void AddEvent(AnimationEvent evt)
        {
            // Stable insertion keeps events of equal time in the order they were added.
            int i = eventList.Count;
            while (i > 0 && eventList[i - 1].time > evt.time) i--;
            eventList.Insert(i, evt);
        }

        internal List<AnimationEvent> EventList { get { return eventList; } }
    }

    /// <summary>
    /// Playback state of one clip inside an Animation.
    /// </summary>
    public sealed class AnimationState
    {
        bool isEnabled;
        float stateTime;
        float stateWeight;

        /// <summary>The state a queued clone was made from; null for ordinary states.</summary>
        internal AnimationState queuedFrom;
        internal float queuedFade;
        /// <summary>Set when time was placed explicitly, so events exactly at the start time fire on the next advance.</summary>
        internal bool startInclusive;
        internal bool fading;
        internal float fadeTarget;
        internal float fadeRate;
        /// <summary>Set by CrossFade on the states it fades out: they stop when the weight reaches 0.</summary>
        internal bool stopWhenFaded;

        internal AnimationState(string name, AnimationClip clip)
        {
            this.name = name;
            this.clip = clip;
            speed = 1f;
            wrapMode = clip.wrapMode;
        }

        public string name { get; set; }
        public AnimationClip clip { get; private set; }
        public float length { get { return clip.length; } }
        public float speed { get; set; }
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
        public AnimationBlendMode blendMode { get; set; }

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value && !isEnabled) startInclusive = true;
                isEnabled = value;
            }
        }

        /// <summary>Unclamped and never wrapped on set.</summary>
        public float time
        {
            get { return stateTime; }
            set
            {
                stateTime = value;
                startInclusive = true;
            }
        }

        public float normalizedTime
        {
            get { return length == 0f ? 0f : time / length; }
            set { time = value * length; }
        }

        /// <summary>Setting the weight cancels a running fade.</summary>
        public float weight
        {
            get { return stateWeight; }
            set
            {
                stateWeight = value;
                fading = false;
                stopWhenFaded = false;
            }
        }

        internal void FadeTo(float target, float fadeLength, bool stopAtZero)
        {
            if (fadeLength <= 0f)
            {
                weight = target;
                return;
            }
            fading = true;
            fadeTarget = target;
            fadeRate = Mathf.Abs(target - stateWeight) / fadeLength;
            stopWhenFaded = stopAtZero;
        }

        /// <summary>Moves the weight towards its fade target; true when a fade-out to 0 asks for the state to stop.</summary>
        internal bool AdvanceFade(float deltaTime)
        {
            if (!fading) return false;
            float step = fadeRate * deltaTime;
            if (Mathf.Abs(fadeTarget - stateWeight) <= step || fadeRate == 0f)
            {
                stateWeight = fadeTarget;
                fading = false;
                return stopWhenFaded && stateWeight <= 0f;
            }
            stateWeight += stateWeight < fadeTarget ? step : -step;
            return false;
        }

        internal void AdvanceTime(float delta)
        {
            stateTime += delta;
        }

        internal void Reset()
        {
            isEnabled = false;
            stateTime = 0f;
            stateWeight = 0f;
            fading = false;
            stopWhenFaded = false;
        }
    }

    /// <summary>
    /// Legacy Animation component. The host calls HostStep once per frame after Update and coroutines.
    /// </summary>
    public class Animation : Behaviour, IEnumerable
    {
        const string QueuedSuffix = " - Queued Clone";

        readonly List<AnimationState> states = new List<AnimationState>();
        AnimationClip defaultClip;
        /// <summary>The automatic start of the default clip is done, or made moot by an explicit Play/Stop call.</summary>
        bool autoPlayHandled;

        /// <summary>The default clip; assigning one that has no state yet adds it under its own name.</summary>
        public AnimationClip clip
        {
            get { return defaultClip; }
            set
            {
                defaultClip = value;
                if (value != null && FindState(value.name) == null) AddClip(value, value.name);
            }
        }

        /// <summary>Plays the default clip on the first frame unless a script has played or stopped something already.</summary>
        public bool playAutomatically { get; set; } = true;

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in states) if (s.enabled) return true;
                return false;
            }
        }

        /// <summary>The same state object every time, or null if there is none of that name.</summary>
        public AnimationState this[string name]
        {
            get { return FindState(name); }
        }

        /// <summary>Adds a state for the clip; an existing state of that name is replaced.</summary>
        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState old = FindState(newName);
            AnimationState state = new AnimationState(newName, clip);
            if (old != null) states[states.IndexOf(old)] = state;
            else states.Add(state);
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = FindState(name);
            return s != null && s.queuedFrom == null ? s.clip : null;
        }

        public int GetClipCount()
        {
            int n = 0;
            foreach (AnimationState s in states) if (s.queuedFrom == null) n++;
            return n;
        }

        public bool IsPlaying(string name)
        {
            foreach (AnimationState s in states)
            {
                if (s.enabled && (s.name == name || (s.queuedFrom != null && s.queuedFrom.name == name))) return true;
            }
            return false;
        }

        /// <summary>Plays the default clip.</summary>
        public bool Play()
        {
            AnimationState s = DefaultState();
            return s != null && Play(s.name);
        }

        /// <summary>Stops the other states (same layer or all) and enables the target at full weight; its time is kept.</summary>
        public bool Play(string name, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState target = Require(name);
            if (target == null) return false;
            StopOthers(target, mode, false);
            target.enabled = true;
            target.weight = 1f;
            return true;
        }

        /// <summary>Fades the target in and the other states (same layer or all) out; faded-out states stop at weight 0.</summary>
        public void CrossFade(string name, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState target = Require(name);
            if (target != null) CrossFade(target, fadeLength, mode, false);
        }

        /// <summary>Fades the state's weight towards targetWeight without touching other states; never disables it.</summary>
        public void Blend(string name, float targetWeight = 1f, float fadeLength = 0.3f)
        {
            AnimationState target = Require(name);
            if (target == null) return;
            target.enabled = true;
            target.FadeTo(targetWeight, fadeLength, false);
        }

        /// <summary>
        /// Queues a clone of the state that cross-fades in once the other states of its layer have (almost) finished.
        /// </summary>
        public AnimationState CrossFadeQueued(string name, float fadeLength = 0.3f)
        {
            AnimationState original = Require(name);
            if (original == null) return null;
            AnimationState clone = new AnimationState(name + QueuedSuffix, original.clip);
            clone.wrapMode = original.wrapMode;
            clone.speed = original.speed;
            clone.layer = original.layer;
            clone.blendMode = original.blendMode;
            clone.queuedFrom = original;
            clone.queuedFade = fadeLength;
            states.Add(clone);
            return clone;
        }

        public void Rewind()
        {
            foreach (AnimationState s in states) s.time = 0f;
        }

        public void Rewind(string name)
        {
            AnimationState s = FindState(name);
            if (s != null) s.time = 0f;
        }

        public void Stop()
        {
            autoPlayHandled = true;
            foreach (AnimationState s in states.ToArray()) StopState(s);
        }

        /// <summary>Stops the named state and its queued clones.</summary>
        public void Stop(string name)
        {
            autoPlayHandled = true;
            foreach (AnimationState s in states.ToArray())
            {
                if (s.name == name || (s.queuedFrom != null && s.queuedFrom.name == name)) StopState(s);
            }
        }

        /// <summary>Applies the current pose. Poses are not modelled, so this neither advances time nor fires events.</summary>
        public void Sample()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return states.ToArray().GetEnumerator();
        }

        /// <summary>One frame: time, clip events and wrap modes, then weight fades, then the queues.</summary>
        internal void HostStep(float deltaTime)
        {
            if (!gameObject.activeInHierarchy) return;
            if (!autoPlayHandled)
            {
                autoPlayHandled = true;
                if (playAutomatically && defaultClip != null && !isPlaying) Play();
            }
            foreach (AnimationState s in states.ToArray())
            {
                if (s.enabled && states.Contains(s)) AdvanceState(s, deltaTime);
            }
            foreach (AnimationState s in states.ToArray())
            {
                if (s.AdvanceFade(deltaTime)) StopState(s);
            }
            StartQueued();
        }

        AnimationState FindState(string name)
        {
            foreach (AnimationState s in states) if (s.name == name) return s;
            return null;
        }

        AnimationState DefaultState()
        {
            if (defaultClip == null) return null;
            AnimationState s = FindState(defaultClip.name);
            if (s != null) return s;
            foreach (AnimationState st in states) if (st.clip == defaultClip) return st;
            return null;
        }

        AnimationState Require(string name)
        {
            autoPlayHandled = true;
            AnimationState s = FindState(name);
            if (s == null)
            {
                Debug.LogError("The animation state " + name + " could not be played because it couldn't be found!");
            }
            return s;
        }

        void CrossFade(AnimationState target, float fadeLength, PlayMode mode, bool keepQueue)
        {
            if (fadeLength <= 0f)
            {
                StopOthers(target, mode, keepQueue);
            }
            else
            {
                foreach (AnimationState s in states.ToArray())
                {
                    if (s == target || (mode == PlayMode.StopSameLayer && s.layer != target.layer)) continue;
                    if (s.enabled) s.FadeTo(0f, fadeLength, true);
                    else if (s.queuedFrom != null && !keepQueue) states.Remove(s);
                }
            }
            target.enabled = true;
            target.FadeTo(1f, fadeLength, false);
        }

        /// <summary>Stops the other states at once; pending queued clones of those layers are dropped too unless keepQueue.</summary>
        void StopOthers(AnimationState target, PlayMode mode, bool keepQueue)
        {
            foreach (AnimationState s in states.ToArray())
            {
                if (s == target || (mode == PlayMode.StopSameLayer && s.layer != target.layer)) continue;
                if (keepQueue && s.queuedFrom != null && !s.enabled) continue;
                StopState(s);
            }
        }

        void StopState(AnimationState s)
        {
            s.Reset();
            if (s.queuedFrom != null) states.Remove(s);
        }

        WrapMode EffectiveWrap(AnimationState s)
        {
            return s.wrapMode != WrapMode.Default ? s.wrapMode : WrapMode.Once;
        }

        void AdvanceState(AnimationState s, float deltaTime)
        {
            float prev = s.time;
            bool inclusive = s.startInclusive;
            s.startInclusive = false;
            s.AdvanceTime(deltaTime * s.speed);
            float now = s.time;
            WrapMode wrap = EffectiveWrap(s);
            FireEvents(s, prev, now, inclusive, wrap);
            if (wrap != WrapMode.Once || !s.enabled) return;
            // Handlers may have rewound or replayed the state; it stops only if it is still past its end.
            bool ended = s.speed > 0f ? s.time >= s.length : s.speed < 0f && s.time <= 0f;
            if (ended) StopState(s);
        }

        /// <summary>Sends every clip event whose time lies between prev and now, in playing order.</summary>
        void FireEvents(AnimationState s, float prev, float now, bool inclusive, WrapMode wrap)
        {
            List<AnimationEvent> evts = s.clip.EventList;
            if (evts.Count == 0 || prev == now && !inclusive) return;
            bool forward = now >= prev;
            bool cyclic = wrap == WrapMode.Loop || wrap == WrapMode.PingPong;
            float lo = forward ? prev : now, hi = forward ? now : prev;
            float len = s.length;
            List<KeyValuePair<float, AnimationEvent>> hits = new List<KeyValuePair<float, AnimationEvent>>();
            foreach (AnimationEvent e in evts)
            {
                foreach (float t in Occurrences(e.time, len, wrap, lo, hi))
                {
                    // At an inclusive start on a cycle boundary, an end event belongs to the cycle not played.
                    bool atStart = inclusive && (forward ? t == lo && !(cyclic && e.time >= len) : t == hi && !(cyclic && e.time <= 0f));
                    bool inside = forward ? (t > lo || atStart) && t <= hi : t >= lo && (t < hi || atStart);
                    if (inside) hits.Add(new KeyValuePair<float, AnimationEvent>(t, e));
                }
            }
            // OrderBy is stable: same-time events keep clip order.
            IEnumerable<KeyValuePair<float, AnimationEvent>> ordered = forward ? hits.OrderBy(h => h.Key) : hits.OrderByDescending(h => h.Key);
            foreach (KeyValuePair<float, AnimationEvent> h in ordered) SendEvent(h.Value);
        }

        /// <summary>The unwrapped state times at which an event at clip time et occurs, within [lo, hi].</summary>
        static List<float> Occurrences(float et, float len, WrapMode wrap, float lo, float hi)
        {
            List<float> result = new List<float>();
            if (len <= 0f || (wrap != WrapMode.Loop && wrap != WrapMode.PingPong))
            {
                result.Add(et);
                return result;
            }
            float period = wrap == WrapMode.Loop ? len : 2f * len;
            for (int k = (int)Math.Floor(lo / period) - 1; k <= (int)Math.Floor(hi / period) + 1; k++)
            {
                float a = k * period + et;
                if (!result.Contains(a)) result.Add(a);
                if (wrap == WrapMode.PingPong)
                {
                    float b = k * period + 2f * len - et;
                    if (!result.Contains(b)) result.Add(b);
                }
            }
            return result;
        }

        /// <summary>SendMessage to the GameObject; a receiver taking an int gets the event's intParameter.</summary>
        void SendEvent(AnimationEvent e)
        {
            object arg = null;
            foreach (Component c in gameObject.components)
            {
                MethodInfo m = c is MonoBehaviour ? FindMethod(c.GetType(), e.functionName) : null;
                if (m == null) continue;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && ps[0].ParameterType == typeof(int)) arg = e.intParameter;
                break;
            }
            gameObject.SendMessage(e.functionName, arg, SendMessageOptions.RequireReceiver);
        }

        static MethodInfo FindMethod(Type type, string name)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1) return m;
                }
            }
            return null;
        }

        /// <summary>Starts the head of each layer's queue when the other states of that layer are done or within the fade of their end.</summary>
        void StartQueued()
        {
            List<int> layersDone = new List<int>();
            foreach (AnimationState head in states.ToArray())
            {
                if (head.queuedFrom == null || head.enabled || layersDone.Contains(head.layer)) continue;
                layersDone.Add(head.layer);
                bool ready = true;
                foreach (AnimationState s in states)
                {
                    if (s == head || !s.enabled || s.layer != head.layer) continue;
                    float remaining = s.speed > 0f ? (s.length - s.time) / s.speed
                        : s.speed < 0f ? s.time / -s.speed : float.PositiveInfinity;
                    if (EffectiveWrap(s) != WrapMode.Once || remaining > head.queuedFade) ready = false;
                }
                if (ready) CrossFade(head, head.queuedFade, PlayMode.StopSameLayer, true);
            }
        }
    }

    /// <summary>A key of an AnimationCurve: value and Hermite tangents at a time.</summary>
    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }

    /// <summary>A curve of keys evaluated with cubic Hermite segments, clamped before the first and after the last key.</summary>
    [Serializable]
    public class AnimationCurve
    {
        Keyframe[] sortedKeys;

        public AnimationCurve()
            : this(new Keyframe[0])
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            sortedKeys = (Keyframe[])keys.Clone();
            Array.Sort(sortedKeys, (a, b) => a.time.CompareTo(b.time));
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        public float Evaluate(float time)
        {
            Keyframe[] k = sortedKeys;
            if (k.Length == 0) return 0f;
            if (time <= k[0].time) return k[0].value;
            if (time >= k[k.Length - 1].time) return k[k.Length - 1].value;
            int i = 0;
            while (time > k[i + 1].time) i++;
            Keyframe a = k[i], b = k[i + 1];
            float dt = b.time - a.time;
            float s = (time - a.time) / dt;
            float s2 = s * s, s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * a.outTangent * dt
                + (-2f * s3 + 3f * s2) * b.value + (s3 - s2) * b.inTangent * dt;
        }
    }
}
