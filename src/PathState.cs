/// <summary>
/// Whether an NPCController is following a path.
/// </summary>
public enum PathState
{
    Idle,
    Moving,
}
