using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves its own transform along the queued paths, the head of curvePaths first: a Catmull-Rom curve through the
/// waypoints' current positions, one segment at a time. Reaching a waypoint runs its operations; reaching the last one
/// drops the path from the queue. Rotation is left to the owner.
/// </summary>
public class CurvePathMover : MonoBehaviour
{
    public List<CurvePaths> curvePaths = new List<CurvePaths>();

    /// <summary>
    /// Waypoint index the current segment starts from.
    /// </summary>
    public int index;

    /// <summary>
    /// Progress 0..1 inside the current segment.
    /// </summary>
    public float procent;

    /// <summary>
    /// Segment progress per 1/60 s of game time.
    /// </summary>
    public float speedMult = 0.012f;

    /// <summary>
    /// The path being followed, or null when the queue is empty.
    /// </summary>
    public CurvePaths curvePath
    {
        get { return curvePaths.Count > 0 ? curvePaths[0] : null; }
    }

    void Update()
    {
        CurvePaths path = curvePath;

        if (path == null)
        {
            return;
        }

        CurveWaypoint[] points = path.waypoints;

        procent += speedMult * Time.deltaTime * 60f;

        if (procent < 1f)
        {
            transform.position = PointOnSegment(points, index, procent);
            return;
        }

        CurveWaypoint reached = points[index + 1];
        transform.position = reached.transform.position;
        procent = 0f;
        index++;

        if (index >= points.Length - 1)
        {
            curvePaths.RemoveAt(0);
            index = 0;
        }

        // Raised after the bookkeeping, so handlers see the mover already past this waypoint.
        reached.operations.Execute();
    }

    static Vector3 PointOnSegment(CurveWaypoint[] points, int i, float t)
    {
        Vector3 p0 = points[Mathf.Max(i - 1, 0)].transform.position;
        Vector3 p1 = points[i].transform.position;
        Vector3 p2 = points[i + 1].transform.position;
        Vector3 p3 = points[Mathf.Min(i + 2, points.Length - 1)].transform.position;

        return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (t * t)
            + (3f * p1 - p0 - 3f * p2 + p3) * (t * t * t));
    }
}
