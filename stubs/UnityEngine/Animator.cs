// Stand-in for Unity 4's Mecanim Animator. The controller asset does not exist here, so the Animator holds a small
// scripted state machine (states with a tag, length and root motion; transitions with a condition and duration) that
// tests and the host fill in. One layer (0) is modelled.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>State of an Animator layer as Unity reports it; normalizedTime keeps growing past 1.</summary>
    public struct AnimatorStateInfo
    {
        internal string name;
        internal string tag;
        float stateTime;

        internal AnimatorStateInfo(string name, string tag, float normalizedTime)
        {
            this.name = name;
            this.tag = tag;
            stateTime = normalizedTime;
        }

        public float normalizedTime { get { return stateTime; } }

        /// <summary>True when the state's tag is the given one.</summary>
        public bool IsTag(string tag)
        {
            return this.tag != null && tag == this.tag;
        }
    }

    public struct AnimatorTransitionInfo
    {
        float progress;

        internal AnimatorTransitionInfo(float normalizedTime)
        {
            progress = normalizedTime;
        }

        public float normalizedTime { get { return progress; } }
    }

    /// <summary>
    /// Mecanim Animator. The host calls HostStep once per frame in the animation phase; it advances the state machine,
    /// computes the root motion and sends OnAnimatorMove; applying the root motion is left to its receivers.
    /// </summary>
    public class Animator : Behaviour
    {
        /// <summary>A scripted controller state; root motion is a constant velocity in the object's local frame.</summary>
        public sealed class State
        {
            public string name;
            public string tag;
            public float length = 1f;
            public Vector3 velocity;
            /// <summary>Euler degrees per second.</summary>
            public Vector3 angularVelocity;
        }

        /// <summary>A scripted transition; a null source means "any state".</summary>
        public sealed class Transition
        {
            public string from;
            public string to;
            public float duration;
            public Func<Animator, bool> condition;
        }

        readonly List<State> states = new List<State>();
        readonly List<Transition> transitions = new List<Transition>();
        readonly Dictionary<int, int> parameters = new Dictionary<int, int>();
        State current, next;
        float currentTime, nextTime, transitionTime, transitionDuration;

        public Vector3 deltaPosition { get; private set; }
        public Quaternion rootRotation { get; private set; } = Quaternion.identity;

        public static int StringToHash(string name)
        {
            // FNV-1a: deterministic; Unity's own hash values are not needed.
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name) h = (h ^ c) * 16777619;
                return h;
            }
        }

        public void SetInteger(int id, int value) { parameters[id] = value; }
        /// <summary>Read by the transition conditions.</summary>
        public int GetInteger(int id) { int v; return parameters.TryGetValue(id, out v) ? v : 0; }

        /// <summary>Host/test set-up: adds a controller state. The first one added is the default state.</summary>
        public State AddState(string name, string tag, float length)
        {
            State s = new State { name = name, tag = tag, length = length };
            states.Add(s);
            return s;
        }

        /// <summary>Host/test set-up: a transition taken when its condition holds; from == null means any other state.</summary>
        public void AddTransition(string from, string to, float duration, Func<Animator, bool> condition)
        {
            transitions.Add(new Transition { from = from, to = to, duration = duration, condition = condition });
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            EnsureDefault();
            return layerIndex != 0 || current == null ? new AnimatorStateInfo()
                : new AnimatorStateInfo(current.name, current.tag, currentTime);
        }

        /// <summary>All zeros when not in transition.</summary>
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            return layerIndex != 0 || next == null ? new AnimatorStateInfo()
                : new AnimatorStateInfo(next.name, next.tag, nextTime);
        }

        public bool IsInTransition(int layerIndex)
        {
            return layerIndex == 0 && next != null;
        }

        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex)
        {
            return new AnimatorTransitionInfo(IsInTransition(layerIndex) ? transitionTime : 0f);
        }

        /// <summary>One frame: take a transition, advance the times, compute root motion, then OnAnimatorMove.</summary>
        internal void HostStep(float deltaTime)
        {
            if (!gameObject.activeInHierarchy) return;
            EnsureDefault();
            if (current == null) return;
            float dt = deltaTime;
            if (next == null)
            {
                foreach (Transition t in transitions)
                {
                    bool source = t.from == null ? t.to != current.name : t.from == current.name;
                    State target = source && t.condition(this) ? Find(t.to) : null;
                    if (target != null)
                    {
                        StartTransition(target, t.duration);
                        break;
                    }
                }
            }
            currentTime += current.length > 0f ? dt / current.length : 0f;
            Vector3 velocity = current.velocity;
            Vector3 angular = current.angularVelocity;
            if (next != null)
            {
                nextTime += next.length > 0f ? dt / next.length : 0f;
                transitionTime = transitionDuration > 0f ? transitionTime + dt / transitionDuration : 1f;
                float w = Mathf.Clamp01(transitionTime);
                velocity = Vector3.Lerp(velocity, next.velocity, w);
                angular = Vector3.Lerp(angular, next.angularVelocity, w);
                if (transitionTime >= 1f)
                {
                    current = next;
                    currentTime = nextTime;
                    next = null;
                    transitionTime = 0f;
                }
            }
            deltaPosition = transform.rotation * (velocity * dt);
            rootRotation = transform.rotation * Quaternion.Euler(angular.x * dt, angular.y * dt, angular.z * dt);
            gameObject.SendMessage("OnAnimatorMove", null, SendMessageOptions.DontRequireReceiver);
        }

        void EnsureDefault()
        {
            if (current == null && states.Count > 0) current = states[0];
        }

        State Find(string name)
        {
            State s = states.Find(x => x.name == name);
            if (s == null) Debug.LogError("Animator: state " + name + " could not be found");
            return s;
        }

        void StartTransition(State target, float duration)
        {
            next = target;
            nextTime = 0f;
            transitionTime = 0f;
            transitionDuration = duration;
        }
    }
}
