using UnityEngine;

/// <summary>
/// Walks an NPC on the walkable surfaces: a click sets a destination and, while the controller is enabled,
/// Update moves her there at speed, facing the way she goes. ObjectUpdated (every Update) and AnimatorUpdated
/// (every OnAnimatorMove) are raised whether the controller is enabled or not, so a script that takes her
/// over can move her itself; the controller never applies root motion.
/// </summary>
public class NPCController : MonoBehaviour
{
    /// <summary>
    /// Walking speed in world units per second.
    /// </summary>
    public float speed = 1f;
    public PathState state = PathState.Idle;

    public event System.Action AnimatorUpdated;
    public event System.Action ObjectUpdated;
    /// <summary>
    /// Raised with the index of the path point reached; the destination of a click is point 1.
    /// </summary>
    public event OnEvent PointReached;

    private bool controllerEnabled = true;
    private Vector3 destination;

    /// <summary>
    /// Drops the current path; she stops where she is.
    /// </summary>
    public void Reset()
    {
        state = PathState.Idle;
    }

    public void DisableController()
    {
        controllerEnabled = false;
    }

    public void EnableController()
    {
        controllerEnabled = true;
    }

    /// <summary>
    /// Puts her at position on the walk mesh after something else has moved her.
    /// </summary>
    public void SetPosition(Vector3 position)
    {
        transform.position = position;
    }

    public void OnNavMeshClicked(Vector3 point)
    {
        destination = point;
        state = PathState.Moving;
    }

    /// <summary>
    /// A click on a surface below hers: she walks to the point above it, at her own height.
    /// </summary>
    public void OnUnderClicked(Vector3 point)
    {
        destination = new Vector3(point.x, transform.position.y, point.z);
        state = PathState.Moving;
    }

    void Update()
    {
        if (controllerEnabled && state == PathState.Moving)
            Walk();
        if (ObjectUpdated != null)
            ObjectUpdated();
    }

    void OnAnimatorMove()
    {
        if (AnimatorUpdated != null)
            AnimatorUpdated();
    }

    private void Walk()
    {
        Vector3 toTarget = destination - transform.position;
        float step = speed * Time.deltaTime;
        if (toTarget.magnitude <= step)
        {
            transform.position = destination;
            state = PathState.Idle;
            if (PointReached != null)
                PointReached(1);
            return;
        }

        transform.position += toTarget.normalized * step;
        Vector3 facing = new Vector3(toTarget.x, 0f, toTarget.z);
        if (facing.sqrMagnitude > 0f)
            transform.rotation = Quaternion.LookRotation(facing, Vector3.up);
    }
}
