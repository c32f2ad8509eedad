using UnityEngine;

/// <summary>
/// An ordered list of waypoints that a CurvePathMover follows from the first to the last.
/// </summary>
public class CurvePaths : MonoBehaviour
{
    public CurveWaypoint[] waypoints;
}
