using UnityEngine;

/// <summary>
/// A point of a CurvePaths, placed by its transform, with the operations run when a mover reaches it.
/// </summary>
public class CurveWaypoint : MonoBehaviour
{
    public WaypointOperations operations = new WaypointOperations();
}
