using UnityEngine;

/// <summary>
/// The host's part that every scene shares: a fresh engine world, a main camera looking down +z and
/// the TraceCollider that sends the pointer to the colliders it hits.
/// </summary>
static class Stage
{
    public static Camera Camera;
    public static TraceCollider Trace;

    /// <summary>Resets the engine and starts building a scene with the camera and the TraceCollider.</summary>
    public static void Begin()
    {
        UnityHost.Reset();
        AdventureManager.DestroyManager();
        UnityHost.BeginScene();
        GameObject cam = new GameObject("Camera");
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0f, 0f, -10f);
        Camera = cam.AddComponent<Camera>();
        Camera.orthographic = true;
        Trace = new GameObject("TraceCollider").AddComponent<TraceCollider>();
        Trace.cameras = new CameraData[] { new CameraData { camera = Camera } };
    }

    /// <summary>An object at a world position with a unit box collider and a BroadcastCollider.</summary>
    public static BroadcastCollider Clickable(string name, Vector3 position)
    {
        GameObject go = new GameObject(name);
        go.transform.position = position;
        go.AddComponent<BoxCollider>();
        return go.AddComponent<BroadcastCollider>();
    }

    /// <summary>Moves the pointer over a world point, with the button down or up, and runs one frame.</summary>
    public static void Pointer(Vector3 world, bool down)
    {
        UnityHost.SetMouse(Camera.WorldToScreenPoint(world), down);
        UnityHost.Frame();
    }

    /// <summary>
    /// Plays a cutscene of the given steps, as the room's data would, on the room's CutsceneManager (one is added
    /// when the scene has none), and runs the frame that runs its steps at 0 s.
    /// </summary>
    public static void Play(params Cutscene.Step[] steps)
    {
        CutsceneManager manager = CutsceneManager.Instance ?? new GameObject("Cutscenes").AddComponent<CutsceneManager>();
        int id = 1000 + manager.cutscenes.Count;
        manager.cutscenes.Add(new Cutscene { id = id, steps = steps });
        manager.PlayCutscene(id);
        UnityHost.Frame();
    }

    /// <summary>Presses and releases the pointer over a world point.</summary>
    public static void Click(Vector3 world)
    {
        Pointer(world, true);
        Pointer(world, false);
    }
}
