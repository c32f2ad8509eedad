// Stand-in for the Unity engine's MonoBehaviour (Invoke and coroutines) and its yield instructions.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of the game's scripts. The host calls their messages (Awake, OnEnable, Start, Update, ...) by name and
    /// runs their Invokes and coroutines on scaled time (see UnityHost).
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the named parameterless method after time seconds of scaled time; dropped on destroy.</summary>
        public void Invoke(string methodName, float time)
        {
            if (UnityHost.FindMessage(GetType(), methodName) == null)
            {
                Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            UnityHost.invokes.Add(new PendingInvoke { owner = this, methodName = methodName, due = Time.timeD + time });
        }

        public void CancelInvoke()
        {
            UnityHost.invokes.ForEach(i => i.cancelled |= i.owner == this);
        }

        public void CancelInvoke(string methodName)
        {
            UnityHost.invokes.ForEach(i => i.cancelled |= i.owner == this && i.methodName == methodName);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        /// <summary>
        /// Starts the named IEnumerator method (private included), passing value to its parameter. It runs at once up
        /// to its first yield.
        /// </summary>
        public Coroutine StartCoroutine(string methodName, object value)
        {
            if (!ActiveForCoroutine())
            {
                return null;
            }
            MethodInfo method = null;
            for (Type t = GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name == methodName && typeof(IEnumerator).IsAssignableFrom(m.ReturnType)
                        && (method == null || m.GetParameters().Length == (value == null ? 0 : 1)))
                    {
                        method = m;
                    }
                }
            }
            if (method == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            return Run((IEnumerator)UnityHost.InvokeMethod(method, this, UnityHost.Arguments(method, value)), methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return ActiveForCoroutine() ? Run(routine, null) : null;
        }

        bool ActiveForCoroutine()
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
            }
            return gameObject.activeInHierarchy;
        }

        Coroutine Run(IEnumerator enumerator, string methodName)
        {
            var routine = new Routine { owner = this, methodName = methodName, enumerator = enumerator };
            if (enumerator != null)
            {
                UnityHost.routines.Add(routine);
                UnityHost.Step(routine);
            }
            else
            {
                routine.done = true;
            }
            return new Coroutine { routine = routine };
        }

        /// <summary>Stops every coroutine this behaviour started under that name; nothing if none runs.</summary>
        public void StopCoroutine(string methodName)
        {
            UnityHost.routines.ForEach(r => r.done |= r.owner == this && r.methodName == methodName);
        }

        public void StopAllCoroutines()
        {
            UnityHost.routines.ForEach(r => r.done |= r.owner == this);
        }
    }

    /// <summary>Base of the values a coroutine can yield to wait.</summary>
    public class YieldInstruction
    {
    }

    /// <summary>Resumes the coroutine in the first frame where scaled Time.time has passed the yield time + seconds.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>A started coroutine; yielding it waits until it has finished.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal Routine routine;
    }

    /// <summary>A running coroutine as the host schedules it.</summary>
    internal sealed class Routine
    {
        public MonoBehaviour owner;
        public string methodName;
        public IEnumerator enumerator;
        public bool done;
        public int frame;
        public double until;
        public Routine waitFor;
    }

    /// <summary>A pending Invoke.</summary>
    internal sealed class PendingInvoke
    {
        public MonoBehaviour owner;
        public string methodName;
        public double due;
        public bool cancelled;
    }
}
