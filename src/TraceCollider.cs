using UnityEngine;

/// <summary>
/// Traces the pointer through the cameras each frame and sends focus, press, drag and release to
/// the BroadcastCollider of the first collider hit. Runs in Update, so it works at timeScale 0.
/// </summary>
public class TraceCollider : MonoBehaviour
{
    /// <summary>
    /// Assigned to cameras to turn input off.
    /// </summary>
    public static readonly CameraData[] NullCameraData = new CameraData[0];

    public static TraceCollider Instance { get; private set; }

    /// <summary>
    /// Cameras in trace order; the first one with a hit wins, so a blocking collider in front of
    /// an earlier camera swallows the pointer.
    /// </summary>
    public CameraData[] cameras;

    private RaycastHit hit;
    private BroadcastCollider focused;
    private BroadcastCollider pressed;
    private Camera pressCamera;
    private float pressDepth;
    private bool wasDown;

    /// <summary>
    /// This frame's hit under the pointer, stored before any event is raised.
    /// </summary>
    public RaycastHit Hit
    {
        get { return hit; }
    }

    /// <summary>
    /// The collider the pointer is over (held on the pressed one until release).
    /// </summary>
    public BroadcastCollider Focused
    {
        get { return focused; }
    }

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        bool down = Input.GetMouseButton(0) || Input.touchCount == 1;
        bool inputOn = cameras != null && cameras.Length > 0;
        Camera cam;
        BroadcastCollider over = Trace(out cam);

        // The release goes to the pressed collider wherever the pointer is, even with input off.
        if (pressed != null && !down)
        {
            BroadcastCollider released = pressed;
            pressed = null;
            released.RaiseInput(InputPhase.InputEnded);
        }

        // Focus stays on the pressed collider during a press.
        if (pressed == null && over != focused)
        {
            BroadcastCollider old = focused;
            focused = over;
            if (old != null)
                old.RaiseInput(InputPhase.FocusOff);
            if (over != null)
                over.RaiseInput(InputPhase.FocusOn);
        }

        if (down && !wasDown && over != null)
        {
            pressed = over;
            pressCamera = cam;
            // Drag points lie on the plane through the press point facing the camera, so a
            // dragged object keeps its depth.
            pressDepth = cam.WorldToScreenPoint(hit.point).z;
            over.RaiseInput(InputPhase.InputBegan);
        }

        if (pressed != null && down && inputOn)
        {
            Vector3 mouse = Input.mousePosition;
            pressed.RaiseDragInput(pressCamera.ScreenToWorldPoint(new Vector3(mouse.x, mouse.y, pressDepth)));
        }

        wasDown = down;
    }

    /// <summary>
    /// Casts the pointer ray through each camera in order and keeps the first hit; returns the hit
    /// object's BroadcastCollider, or null when nothing or a plain collider was hit.
    /// </summary>
    private BroadcastCollider Trace(out Camera cam)
    {
        hit = new RaycastHit();
        cam = null;

        if (cameras == null)
            return null;

        for (int i = 0; i < cameras.Length; i++)
        {
            Camera c = cameras[i].camera;

            if (c == null || !c.enabled)
                continue;

            RaycastHit h;
            if (Physics.Raycast(c.ScreenPointToRay(Input.mousePosition), out h, Mathf.Infinity, c.cullingMask))
            {
                hit = h;
                cam = c;
                return h.collider.GetComponent<BroadcastCollider>();
            }
        }

        return null;
    }
}
