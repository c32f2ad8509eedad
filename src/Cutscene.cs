using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A cutscene of a room, known by its id: it runs for length seconds, and each step calls a method of a
/// scene object by name when its time comes. A room registers its cutscenes with its
/// CutsceneManager.
/// </summary>
[Serializable]
public class Cutscene
{
    [Serializable]
    public class Step
    {
        /// <summary>
        /// Seconds after the cutscene's start; steps at 0 run in the manager's first Update after it.
        /// </summary>
        public float time;
        public MonoBehaviour target;
        public string method;
        public string stringParam = string.Empty;
        public int intParam;
        /// <summary>
        /// The object a method that takes an object reference is called with.
        /// </summary>
        public UnityEngine.Object objectParam;

        /// <summary>
        /// Calls target.method with the parameters it takes: none, (stringParam, intParam), or one: an int or
        /// enum from intParam, a string from stringParam, else objectParam.
        /// </summary>
        public void Run()
        {
            foreach (MethodInfo info in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ParameterInfo[] parameters = info.GetParameters();
                if (info.Name != method || parameters.Length > 2)
                    continue;
                if (parameters.Length == 0)
                    info.Invoke(target, null);
                else if (parameters.Length == 2 && parameters[0].ParameterType == typeof(string) && parameters[1].ParameterType == typeof(int))
                    info.Invoke(target, new object[] { stringParam, intParam });
                else if (parameters.Length == 1)
                    info.Invoke(target, new object[] { Parameter(parameters[0].ParameterType) });
                else
                    continue;
                return;
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        private object Parameter(Type type)
        {
            if (type == typeof(int))
                return intParam;
            if (type.IsEnum)
                return Enum.ToObject(type, intParam);
            if (type == typeof(string))
                return stringParam;
            return objectParam;
        }
    }

    public int id;
    /// <summary>
    /// Expression id of the start condition in the room's evaluator, checked by PlayCutsceneChecked; -1 means
    /// always.
    /// </summary>
    public int condition = -1;
    public float length;
    /// <summary>
    /// Steps in time order.
    /// </summary>
    public Step[] steps = new Step[0];
}
