// Stand-in for the Unity engine's static services: Time, Input, Screen, Cursor, Application, Debug and GUILayout.
// Everything is fed and advanced by UnityHost; nothing reads the wall clock or real devices.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Frame time; advanced only by UnityHost.Frame(). Accumulated in double so waits do not drift.</summary>
    public static class Time
    {
        internal static double timeD, levelTimeD, realtimeD, deltaD;

        /// <summary>Scaled seconds of the current frame (unscaled frame time × timeScale).</summary>
        public static float deltaTime { get { return (float)deltaD; } }
        public static float unscaledDeltaTime { get; internal set; }
        /// <summary>Scaled seconds since the start.</summary>
        public static float time { get { return (float)timeD; } }
        /// <summary>Scaled seconds since the scene was loaded (UnityHost.EndScene).</summary>
        public static float timeSinceLevelLoad { get { return (float)levelTimeD; } }
        /// <summary>Unscaled seconds since the start (host frames, not the wall clock).</summary>
        public static float realtimeSinceStartup { get { return (float)realtimeD; } }
        public static int frameCount { get; internal set; }

        /// <summary>Factor from unscaled to scaled time (0 pauses).</summary>
        public static float timeScale { get; set; } = 1f;
    }

    /// <summary>Keyboard and mouse state as fed by the host (UnityHost.KeyDown/KeyUp/SetMouse); there is no touch screen.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static readonly bool[] mouseHeld = new bool[3];

        /// <summary>Pointer position in pixels, origin bottom-left, y up, z = 0.</summary>
        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount { get { return 0; } }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        /// <summary>True only in the frame the key went down.</summary>
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButton(int button) { return mouseHeld[button]; }
    }

    /// <summary>Key codes, with Unity's values.</summary>
    public enum KeyCode
    {
        Return = 13,
        Alpha1 = 49,
        LeftBracket = 91,
        RightBracket = 93,
        K = 107,
        L = 108,
        O = 111,
        P = 112,
        RightArrow = 275,
        LeftArrow = 276,
        F10 = 291,
        LeftShift = 304,
    }

    /// <summary>Screen size in pixels (set by UnityHost.Reset) and the cursor visibility flag.</summary>
    public static class Screen
    {
        public static int width { get; internal set; } = 1024;
        public static int height { get; internal set; } = 768;
        public static bool showCursor { get; set; } = true;
    }

    public enum CursorMode
    {
        Auto = 0,
    }

    /// <summary>Cursor image; the stand-in only keeps the texture of the last SetCursor call.</summary>
    public static class Cursor
    {
        internal static Texture2D texture;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            Cursor.texture = texture;
        }
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    /// <summary>Application requests; there are no scenes or browser, so they are recorded for the host.</summary>
    public static class Application
    {
        /// <summary>Records the level request in UnityHost.LastLoadLevel; nothing is unloaded.</summary>
        public static void LoadLevel(string name) { UnityHost.LastLoadLevel = name; }
        public static void Quit() { UnityHost.QuitRequested = true; }
        public static void OpenURL(string url) { UnityHost.LastOpenedURL = url; }
    }

    /// <summary>Assets loaded by path; the host registers them with UnityHost.AddResource.</summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>The asset registered under path if it is of the type, else null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            return assets.TryGetValue(path, out Object asset) && systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        /// <summary>Every live scene object and component of the type, active or not; registered assets are not searched.</summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            List<Object> found = UnityHost.objects.FindAll(o => !o.destroyed && type.IsInstanceOfType(o)).ConvertAll(o => (Object)o);
            found.AddRange(UnityHost.components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)));
            return found.ToArray();
        }
    }

    /// <summary>Logging to the console and to UnityHost.Log.</summary>
    public static class Debug
    {
        public static void Log(object message) { Write("Log: ", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogException(Exception exception) { Write("Exception: ", exception); }

        static void Write(string level, object message)
        {
            string line = level + (message == null ? "Null" : message.ToString());
            UnityHost.log.Add(line);
            Console.WriteLine(line);
        }
    }

    /// <summary>Immediate-mode GUI; labels drawn during OnGUI are collected in UnityHost.GuiLabels.</summary>
    public static class GUILayout
    {
        public static void Label(string text) { UnityHost.guiLabels.Add(text); }
    }
}
