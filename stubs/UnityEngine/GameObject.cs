// Stand-in for the Unity engine's GameObject: component list, activation cascade, component lookup and SendMessage.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A scene object: always one Transform plus the added components, in the order they were added.
    /// activeInHierarchy = activeSelf and the parent's activeInHierarchy.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            UnityHost.objects.Add(this);
            transform = (Transform)Attach(typeof(Transform));
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }

        /// <summary>
        /// Activating runs Awake (first time) and OnEnable on the subtree's components; deactivating runs OnDisable
        /// and stops their coroutines.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active != value)
            {
                active = value;
                UnityHost.Activate(this);
            }
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c));
        }

        /// <summary>Components on this object and its active descendants, depth-first, self first.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found) where T : Component
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Collect(go.transform.GetChild(i).gameObject, found);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds a component; on an active object it is awakened at once, unless a scene is being built.</summary>
        public Component AddComponent(Type componentType)
        {
            Component c = Attach(componentType);
            UnityHost.Activate(this);
            return c;
        }

        /// <summary>Adds a component by class name (global namespace, then UnityEngine); logs an error if unknown.</summary>
        public Component AddComponent(string className)
        {
            foreach (string typeName in new[] { className, "UnityEngine." + className })
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = assembly.GetType(typeName);
                    if (type != null && typeof(Component).IsAssignableFrom(type))
                    {
                        return AddComponent(type);
                    }
                }
            }
            Debug.LogError("Can't add component because class '" + className + "' doesn't exist!");
            return null;
        }

        internal Component Attach(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.go = this;
            components.Add(c);
            UnityHost.Register(c);
            return c;
        }

        /// <summary>
        /// Calls the named method on every MonoBehaviour of this object that has it (disabled ones included), passing
        /// value when the method takes a parameter.
        /// </summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour && !c.destroyed)
                {
                    received |= UnityHost.CallReceiver(c, methodName, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>Samples a clip onto the object. Poses are not modelled by the stand-in, so no state changes.</summary>
        public void SampleAnimation(AnimationClip clip, float time)
        {
        }
    }
}
