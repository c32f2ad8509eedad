/// <summary>
/// What happens when a curve path mover reaches a waypoint: the handlers of ExecuteOperation run.
/// </summary>
[System.Serializable]
public class WaypointOperations
{
    public event System.Action ExecuteOperation;

    /// <summary>
    /// Called by CurvePathMover on arrival; handlers may unsubscribe themselves while it runs.
    /// </summary>
    public void Execute()
    {
        if (ExecuteOperation != null)
        {
            ExecuteOperation();
        }
    }
}
