using System;
using UnityEngine;

/// <summary>
/// A cutscene of a room, known by its id: it runs for length seconds, and each step calls a method
/// (string, int) of a scene object by name when its time comes. A room registers its cutscenes with its
/// CutsceneManager.
/// </summary>
[Serializable]
public class Cutscene
{
    [Serializable]
    public class Step
    {
        /// <summary>
        /// Seconds after the cutscene's start; steps at 0 run as the cutscene starts.
        /// </summary>
        public float time;
        public MonoBehaviour target;
        public string method;
        public string stringParam = string.Empty;
        public int intParam;

        /// <summary>
        /// Calls target.method(stringParam, intParam).
        /// </summary>
        public void Run()
        {
            target.GetType()
                .GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                    null, new Type[] { typeof(string), typeof(int) }, null)
                .Invoke(target, new object[] { stringParam, intParam });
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
