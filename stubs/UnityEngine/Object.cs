// Stand-in for the Unity engine's object model: Object (fake null, Instantiate, Destroy), Component, Behaviour
// and the small attributes and enums that go with them.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. A destroyed object compares equal to null and converts to false
    /// ("fake null"); Equals and GetHashCode keep reference identity.
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;
        internal bool destroyQueued;

        /// <summary>The object's name; a component shares its GameObject's name.</summary>
        public string name
        {
            get { return this is Component c && c.go != null ? c.go.name : objectName; }
            set
            {
                if (this is Component c && c.go != null)
                {
                    c.go.name = value;
                }
                else
                {
                    objectName = value;
                }
            }
        }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>
        /// Clones a GameObject hierarchy (or a component's whole GameObject, returning the matching component of
        /// the clone), as Unity 4 does. An active clone is awakened before this returns.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (original is GameObject || original is Component)
            {
                return Cloner.Clone(original);
            }
            Object copy = (Object)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>Clones like Instantiate(original) and places the clone's root at a world position and rotation.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, position, rotation);
        }

        /// <summary>Components of the type on active objects, in creation order.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            return UnityHost.components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c) && c.go.activeInHierarchy).ToArray();
        }

        /// <summary>Keeps the object across level loads. The stand-in never unloads a level, so nothing is to do.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// Destroys the object at the end of the current frame, or at the end of the first frame where
        /// Time.time has passed now + t. It keeps working until then.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            if (!IsNull(obj))
            {
                UnityHost.QueueDestroy(obj, t);
            }
        }
    }

    /// <summary>Base of everything attached to a GameObject.</summary>
    public class Component : Object
    {
        internal GameObject go;
        /// <summary>Lifecycle flags kept by the host: Awake ran, Start ran, OnEnable is in effect.</summary>
        internal bool awoken, started, enabledState;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }
    }

    /// <summary>A component that can be switched on and off; toggling it on an active object runs OnEnable/OnDisable.</summary>
    public class Behaviour : Component
    {
        internal bool behaviourEnabled = true;

        public bool enabled
        {
            get { return behaviourEnabled; }
            set
            {
                if (behaviourEnabled != value)
                {
                    behaviourEnabled = value;
                    UnityHost.Refresh(this);
                }
            }
        }
    }

    /// <summary>Marks a non-public field as serialized (copied by Instantiate, filled in at scene load).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    /// <summary>Places a script in the editor's component menu; no effect at run time.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1,
    }

    /// <summary>
    /// Unity's serializer as far as the host needs it: which fields count as serialized, the deep copy done by
    /// Instantiate, and the scene-load filling of null serializable fields.
    /// </summary>
    internal static class Cloner
    {
        static readonly Dictionary<Type, FieldInfo[]> serializedFields = new Dictionary<Type, FieldInfo[]>();
        static readonly Func<object, object> memberwiseClone = (Func<object, object>)typeof(object)
            .GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic)
            .CreateDelegate(typeof(Func<object, object>));

        internal static Object Clone(Object original, Vector3? position = null, Quaternion? rotation = null)
        {
            GameObject source = original is Component sc ? sc.go : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            UnityHost.suspendAwake++;
            GameObject root;
            try
            {
                root = CopyObjects(source, null, map);
                root.name = source.name + "(Clone)";
                if (position.HasValue)
                {
                    root.transform.position = position.Value;
                    root.transform.rotation = rotation.Value;
                }
                Func<Object, Object> remap = o => map.TryGetValue(o, out Object c) ? c : o;
                foreach (var pair in map)
                {
                    if (pair.Key is Component from && !(from is Transform))
                    {
                        CopyComponent(from, (Component)pair.Value, remap);
                    }
                }
            }
            finally
            {
                UnityHost.suspendAwake--;
            }
            UnityHost.Activate(root);
            return map[original];
        }

        static GameObject CopyObjects(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
            copy.SetActive(source.activeSelf);
            Transform from = source.transform, to = copy.transform;
            to.SetParent(parent, false);
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            map[source] = copy;
            map[from] = to;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    map[c] = copy.Attach(c.GetType());
                }
            }
            for (int i = 0; i < from.childCount; i++)
            {
                CopyObjects(from.GetChild(i).gameObject, to, map);
            }
            return copy;
        }

        /// <summary>
        /// Scripts get their serialized fields copied; engine components get all their state copied as a graph
        /// (fresh inner objects such as animation states, Object references remapped into the clone).
        /// </summary>
        static void CopyComponent(Component from, Component to, Func<Object, Object> remap)
        {
            if (from is Behaviour fb)
            {
                ((Behaviour)to).behaviourEnabled = fb.behaviourEnabled;
            }
            if (from is MonoBehaviour)
            {
                foreach (FieldInfo f in Fields(from.GetType()))
                {
                    f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, remap));
                }
                return;
            }
            var memo = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    f.SetValue(to, CopyGraph(f.GetValue(from), memo, remap));
                }
            }
        }

        static object CopyValue(object value, Type type, Func<Object, Object> remap)
        {
            if (value == null || value is string || type.IsPrimitive || type.IsEnum)
            {
                return value;
            }
            if (value is Object o)
            {
                return remap(o);
            }
            if (type.Assembly == typeof(Object).Assembly)
            {
                return CopyGraph(value, new Dictionary<object, object>(ReferenceEqualityComparer.Instance), remap);
            }
            if (value is Array array)
            {
                Type element = type.GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), element, remap), i);
                }
                return copy;
            }
            if (value is System.Collections.IList list)
            {
                Type element = type.GetGenericArguments()[0];
                var copy = (System.Collections.IList)Activator.CreateInstance(type);
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, element, remap));
                }
                return copy;
            }
            object result = type.IsValueType ? memberwiseClone(value) : Activator.CreateInstance(type, true);
            foreach (FieldInfo f in Fields(type))
            {
                f.SetValue(result, CopyValue(f.GetValue(value), f.FieldType, remap));
            }
            return result;
        }

        static object CopyGraph(object value, Dictionary<object, object> memo, Func<Object, Object> remap)
        {
            if (value == null || value is string || value is Type || value is Delegate || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return value;
            }
            if (value is Object o)
            {
                return remap(o);
            }
            bool isClass = !value.GetType().IsValueType;
            if (isClass && memo.TryGetValue(value, out object done))
            {
                return done;
            }
            if (value is Array array)
            {
                Array copyArray = (Array)array.Clone();
                memo[value] = copyArray;
                if (array.Rank == 1)
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        copyArray.SetValue(CopyGraph(array.GetValue(i), memo, remap), i);
                    }
                }
                return copyArray;
            }
            object copy = memberwiseClone(value);
            if (isClass)
            {
                memo[value] = copy;
            }
            for (Type t = value.GetType(); t != null; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    object v = f.GetValue(copy), c = CopyGraph(v, memo, remap);
                    if (!ReferenceEquals(v, c))
                    {
                        f.SetValue(copy, c);
                    }
                }
            }
            return copy;
        }

        /// <summary>
        /// Scene-load emulation: null serialized arrays, lists, strings and [Serializable] objects become empty or
        /// new, as the deserializer leaves them.
        /// </summary>
        internal static void FillNulls(object target, int depth = 0)
        {
            if (depth > 7)
            {
                return;
            }
            foreach (FieldInfo f in Fields(target.GetType()))
            {
                Type type = f.FieldType;
                object value = f.GetValue(target);
                if (typeof(Object).IsAssignableFrom(type) || type.IsPrimitive || type.IsEnum)
                {
                    continue;
                }
                if (value == null)
                {
                    value = type == typeof(string) ? "" : type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : Activator.CreateInstance(type, true);
                    f.SetValue(target, value);
                }
                if (value is System.Collections.IList list)
                {
                    Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    if (element.IsClass && element != typeof(string) && !typeof(Object).IsAssignableFrom(element))
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            list[i] = list[i] ?? Activator.CreateInstance(element, true);
                            FillNulls(list[i], depth + 1);
                        }
                    }
                }
                else if (!(value is string) && type.IsClass)
                {
                    FillNulls(value, depth + 1);
                }
            }
        }

        /// <summary>Public or [SerializeField] instance fields of serializable type, minus readonly and [NonSerialized].</summary>
        internal static FieldInfo[] Fields(Type type)
        {
            if (serializedFields.TryGetValue(type, out FieldInfo[] cached))
            {
                return cached;
            }
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && IsSerializable(f.FieldType, true))
                    {
                        list.Add(f);
                    }
                }
            }
            return serializedFields[type] = list.ToArray();
        }

        static bool IsSerializable(Type type, bool allowCollection)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type))
            {
                return true;
            }
            if (type.IsArray)
            {
                return allowCollection && type.GetArrayRank() == 1 && IsSerializable(type.GetElementType(), false);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return allowCollection && IsSerializable(type.GetGenericArguments()[0], false);
            }
            if (type.IsGenericType || type.IsAbstract || type.IsInterface || typeof(Delegate).IsAssignableFrom(type) || type.Assembly == typeof(object).Assembly)
            {
                return false;
            }
            bool engineStruct = type.IsValueType && type.Assembly == typeof(Object).Assembly;
            bool creatable = type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
            return engineStruct || (creatable && type.IsDefined(typeof(SerializableAttribute), false));
        }
    }
}
