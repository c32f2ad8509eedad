// Stand-in for the Unity engine's player loop. Not Unity API: tests and the example program drive the game through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The host: registry of objects in creation order, scene building, the frame loop in Unity's execution order,
    /// Invoke/coroutine scheduling, deferred destruction, input feed, logs and the exception policy.
    /// Everything advances only through Frame().
    /// </summary>
    public static class UnityHost
    {
        /// <summary>Unscaled seconds per frame.</summary>
        public const float FrameDeltaTime = 1f / 60f;
        /// <summary>True: exceptions thrown by game messages propagate (tests). False: logged, as Unity does.</summary>
        public static bool RethrowExceptions = true;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        internal static readonly List<string> log = new List<string>(), guiLabels = new List<string>();
        internal static int suspendAwake;
        static readonly List<Component> sceneComponents = new List<Component>();
        static readonly List<KeyValuePair<Object, double>> delayedDestroys = new List<KeyValuePair<Object, double>>();
        static readonly List<Object> pendingDestroys = new List<Object>();
        static readonly List<KeyValuePair<KeyCode, bool>> keyEvents = new List<KeyValuePair<KeyCode, bool>>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<(Type, string), MethodInfo[]> receivers = new Dictionary<(Type, string), MethodInfo[]>();
        static bool building, mouseButton;

        /// <summary>Debug.* output, oldest first.</summary>
        public static IReadOnlyList<string> Log { get { return log; } }
        /// <summary>GUILayout.Label texts of the last OnGUI pass.</summary>
        public static IReadOnlyList<string> GuiLabels { get { return guiLabels; } }
        public static string LastLoadLevel { get; internal set; }
        public static bool QuitRequested { get; internal set; }
        public static string LastOpenedURL { get; internal set; }
        /// <summary>The texture of the last Cursor.SetCursor call (null: the system cursor).</summary>
        public static Texture2D CursorTexture { get { return Cursor.texture; } }

        /// <summary>Destroys everything (without messages), zeroes time, clears input and logs, reseeds Random.</summary>
        public static void Reset(int randomSeed = 0, int screenWidth = 1024, int screenHeight = 768)
        {
            components.ForEach(c => { c.destroyed = true; c.enabledState = false; });
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            components.Clear();
            routines.Clear();
            invokes.Clear();
            log.Clear();
            guiLabels.Clear();
            sceneComponents.Clear();
            delayedDestroys.Clear();
            pendingDestroys.Clear();
            keyEvents.Clear();
            Resources.assets.Clear();
            Time.timeD = Time.levelTimeD = Time.realtimeD = Time.deltaD = 0;
            Time.unscaledDeltaTime = 0f;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            Input.held.Clear();
            ClearInputEdges();
            Array.Clear(Input.mouseHeld, 0, 3);
            Input.mousePosition = Vector3.zero;
            mouseButton = false;
            Screen.width = screenWidth;
            Screen.height = screenHeight;
            Screen.showCursor = true;
            Cursor.SetCursor(null, new Vector2(0f, 0f), CursorMode.Auto);
            Random.seed = randomSeed;
            LastLoadLevel = LastOpenedURL = null;
            QuitRequested = false;
            building = false;
            suspendAwake = 0;
        }

        /// <summary>Starts building a scene: components added from now on are not awakened until EndScene.</summary>
        public static void BeginScene()
        {
            building = true;
        }

        /// <summary>
        /// Ends scene building like a scene load: null serialized fields are filled as the deserializer would, then
        /// Awake and OnEnable run on the components of active objects in creation order; timeSinceLevelLoad = 0.
        /// </summary>
        public static void EndScene()
        {
            building = false;
            Component[] created = sceneComponents.ToArray();
            sceneComponents.Clear();
            foreach (Component c in created)
            {
                if (c is MonoBehaviour)
                {
                    Cloner.FillNulls(c);
                }
            }
            Time.levelTimeD = 0;
            foreach (Component c in created)
            {
                if (!c.destroyed && !c.awoken && c.go.activeInHierarchy)
                {
                    c.awoken = true;
                    Message(c, "Awake");
                    Refresh(c);
                }
            }
        }

        /// <summary>
        /// One frame: time and input, Start, physics, Update, Invokes and coroutines, Animation, Animator (which sends
        /// OnAnimatorMove itself) and audio, LateUpdate, OnGUI, then the end-of-frame destroys.
        /// </summary>
        public static void Frame()
        {
            Time.unscaledDeltaTime = FrameDeltaTime;
            Time.deltaD = (double)FrameDeltaTime * Time.timeScale;
            Time.timeD += Time.deltaD;
            Time.levelTimeD += Time.deltaD;
            Time.realtimeD += FrameDeltaTime;
            Time.frameCount++;
            ApplyInput();

            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.enabledState && !b.started)
                {
                    b.started = true;
                    Message(b, "Start");
                }
            }
            foreach (Rigidbody body in Live<Rigidbody>().Where(c => c.enabledState))
            {
                body.HostStep(Time.deltaTime);
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.enabledState && b.started)
                {
                    Message(b, "Update");
                }
            }

            foreach (PendingInvoke due in invokes.Where(i => i.due <= Time.timeD).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(due);
                if (!due.cancelled && !due.owner.destroyed)
                {
                    InvokeMethod(FindMessage(due.owner.GetType(), due.methodName), due.owner, null);
                }
            }
            foreach (Routine r in routines.ToArray())
            {
                if (!r.done && r.frame < Time.frameCount && r.until <= Time.timeD && (r.waitFor == null || r.waitFor.done))
                {
                    Step(r);
                }
            }
            routines.RemoveAll(r => r.done);

            foreach (Animation animation in Live<Animation>().Where(c => c.enabledState))
            {
                animation.HostStep(Time.deltaTime);
            }
            foreach (Animator animator in Live<Animator>().Where(c => c.enabledState))
            {
                animator.HostStep(Time.deltaTime);
            }
            foreach (AudioSource source in Live<AudioSource>().Where(c => c.enabledState))
            {
                source.HostStep(Time.unscaledDeltaTime);
            }

            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.enabledState && b.started)
                {
                    Message(b, "LateUpdate");
                }
            }
            guiLabels.Clear();
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.enabledState && b.started)
                {
                    Message(b, "OnGUI");
                }
            }

            foreach (var delayed in delayedDestroys.Where(d => d.Value <= Time.timeD).ToList())
            {
                delayedDestroys.Remove(delayed);
                QueueDestroy(delayed.Key, 0f);
            }
            while (pendingDestroys.Count > 0)
            {
                Object o = pendingDestroys[0];
                pendingDestroys.RemoveAt(0);
                DestroyNow(o);
            }
            components.RemoveAll(c => c.destroyed);
            objects.RemoveAll(o => o.destroyed);
            ClearInputEdges();
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Frame();
            }
        }

        /// <summary>Runs ceil(seconds / FrameDeltaTime) frames.</summary>
        public static void Seconds(float unscaledSeconds)
        {
            Frames((int)Math.Ceiling(unscaledSeconds / (double)FrameDeltaTime - 1e-4));
        }

        /// <summary>Runs frames until the condition holds (checked before each frame); false if maxFrames pass first.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 100000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition())
                {
                    return true;
                }
                Frame();
            }
            return condition();
        }

        /// <summary>Presses a key; GetKey/GetKeyDown see it from the next Frame().</summary>
        public static void KeyDown(KeyCode key) { keyEvents.Add(new KeyValuePair<KeyCode, bool>(key, true)); }
        /// <summary>Releases a key; GetKey stops seeing it from the next Frame().</summary>
        public static void KeyUp(KeyCode key) { keyEvents.Add(new KeyValuePair<KeyCode, bool>(key, false)); }

        /// <summary>Moves the pointer at once (pixels, y up); the left button state takes effect in the next Frame().</summary>
        public static void SetMouse(Vector3 screenPos, bool leftButtonDown)
        {
            Input.mousePosition = screenPos;
            mouseButton = leftButtonDown;
        }

        /// <summary>Registers an asset for Resources.Load under its path (e.g. "4/kurek_mocowanie").</summary>
        public static void AddResource(string path, Object asset) { Resources.assets[path] = asset; }

        /// <summary>Non-destroyed components of type T in creation order.</summary>
        internal static List<T> Live<T>() where T : Component
        {
            return components.OfType<T>().Where(c => !c.destroyed).ToList();
        }

        internal static void Register(Component c)
        {
            components.Add(c);
            if (building)
            {
                sceneComponents.Add(c);
            }
            if (c is MonoBehaviour)
            {
                Cloner.FillNulls(c);
            }
        }

        static MonoBehaviour[] Behaviours() { return components.OfType<MonoBehaviour>().ToArray(); }

        static void ApplyInput()
        {
            foreach (var e in keyEvents)
            {
                if (!e.Value)
                {
                    Input.held.Remove(e.Key);
                }
                else if (Input.held.Add(e.Key))
                {
                    Input.down.Add(e.Key);
                }
            }
            keyEvents.Clear();
            Input.mouseHeld[0] = mouseButton;
        }

        static void ClearInputEdges()
        {
            Input.down.Clear();
        }

        /// <summary>
        /// Brings the subtree's components in line with its activation: Awake (first time, on active objects, not
        /// while building), then OnEnable/OnDisable as the effective enabled state changes.
        /// </summary>
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (!c.awoken && !c.destroyed && !building && suspendAwake == 0 && go.activeInHierarchy)
                {
                    c.awoken = true;
                    Message(c, "Awake");
                }
                Refresh(c);
            }
            Transform t = go.transform;
            foreach (Transform child in Enumerable.Range(0, t.childCount).Select(t.GetChild).ToArray())
            {
                Activate(child.gameObject);
            }
        }

        /// <summary>Runs OnEnable/OnDisable when the effective enabled state changes; deactivation stops coroutines.</summary>
        internal static void Refresh(Component c)
        {
            bool active = c.go.activeInHierarchy;
            if (!active && c is MonoBehaviour b)
            {
                b.StopAllCoroutines();
            }
            bool enabled = c.awoken && !c.destroyed && active && (!(c is Behaviour behaviour) || behaviour.behaviourEnabled);
            if (enabled != c.enabledState)
            {
                c.enabledState = enabled;
                Message(c, enabled ? "OnEnable" : "OnDisable");
            }
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            if (t > 0f)
            {
                delayedDestroys.Add(new KeyValuePair<Object, double>(obj, Time.timeD + t));
            }
            else if (!obj.destroyQueued)
            {
                obj.destroyQueued = true;
                pendingDestroys.Add(obj);
            }
        }

        /// <summary>OnDisable on the whole subtree, then OnDestroy; flags everything destroyed and detaches it.</summary>
        static void DestroyNow(Object o)
        {
            if (o.destroyed)
            {
                return;
            }
            if (o is GameObject go)
            {
                var subtree = new List<GameObject>();
                Collect(go, subtree);
                List<Component> all = subtree.SelectMany(g => g.components).ToList();
                all.ForEach(Disable);
                all.ForEach(Kill);
                go.transform.Detach();
                subtree.ForEach(g => g.destroyed = true);
            }
            else if (o is Component c && !(c is Transform))
            {
                Disable(c);
                Kill(c);
                c.go.components.Remove(c);
            }
            else
            {
                o.destroyed = true;
            }
        }

        static void Collect(GameObject go, List<GameObject> subtree)
        {
            subtree.Add(go);
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Collect(go.transform.GetChild(i).gameObject, subtree);
            }
        }

        static void Disable(Component c)
        {
            if (c.enabledState)
            {
                c.enabledState = false;
                Message(c, "OnDisable");
            }
        }

        static void Kill(Component c)
        {
            if (c.awoken)
            {
                Message(c, "OnDestroy");
            }
            c.destroyed = true;
            routines.ForEach(r => r.done |= r.owner == c);
            invokes.RemoveAll(i => i.owner == c);
        }

        /// <summary>Resumes a coroutine once and records what it waits for next.</summary>
        internal static void Step(Routine r)
        {
            bool alive;
            try
            {
                alive = r.enumerator.MoveNext();
            }
            catch (Exception e)
            {
                r.done = true;
                if (RethrowExceptions)
                {
                    throw;
                }
                Debug.LogException(e);
                return;
            }
            if (!alive)
            {
                r.done = true;
                return;
            }
            object yielded = r.enumerator.Current;
            r.frame = Time.frameCount;
            r.until = yielded is WaitForSeconds wait ? Time.timeD + wait.seconds : 0;
            r.waitFor = (yielded as Coroutine)?.routine;
        }

        /// <summary>Calls a Unity message on a MonoBehaviour; an IEnumerator result is started as a coroutine.</summary>
        internal static void Message(Component c, string name)
        {
            MethodInfo method = c is MonoBehaviour ? FindMessage(c.GetType(), name) : null;
            if (method != null && InvokeMethod(method, c, null) is IEnumerator routine)
            {
                ((MonoBehaviour)c).StartCoroutine(routine);
            }
        }

        /// <summary>
        /// Unity's lookup: from the most-derived type up to MonoBehaviour, the first parameterless method with the
        /// name (private included) wins; the call dispatches virtually.
        /// </summary>
        internal static MethodInfo FindMessage(Type type, string name)
        {
            if (!messages.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                        null, Type.EmptyTypes, null);
                }
                messages[(type, name)] = method;
            }
            return method;
        }

        /// <summary>SendMessage to one component: the method with the name taking no or one parameter.</summary>
        internal static bool CallReceiver(Component c, string name, object value)
        {
            if (!receivers.TryGetValue((c.GetType(), name), out MethodInfo[] found))
            {
                found = new MethodInfo[2];
                for (Type t = c.GetType(); found[0] == null && found[1] == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        int count = m.GetParameters().Length;
                        if (m.Name == name && count <= 1 && found[count] == null)
                        {
                            found[count] = m;
                        }
                    }
                }
                receivers[(c.GetType(), name)] = found;
            }
            MethodInfo method = value != null ? found[1] ?? found[0] : found[0] ?? found[1];
            if (method != null)
            {
                InvokeMethod(method, c, Arguments(method, value));
            }
            return method != null;
        }

        /// <summary>Arguments for a method called by name: value for the first parameter, defaults for the rest.</summary>
        internal static object[] Arguments(MethodInfo method, object value)
        {
            ParameterInfo[] parameters = method.GetParameters();
            var args = new object[parameters.Length];
            for (int i = 0; i < args.Length; i++)
            {
                object given = i == 0 && value != null ? value : parameters[i].HasDefaultValue ? parameters[i].DefaultValue : null;
                args[i] = ConvertArgument(given, parameters[i].ParameterType);
            }
            return args;
        }

        /// <summary>Fits an argument to the parameter type (default for null, enum and numeric conversions).</summary>
        static object ConvertArgument(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            return type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
        }

        internal static object InvokeMethod(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e) when (!RethrowExceptions)
            {
                Debug.LogException(e);
                return null;
            }
        }
    }
}
