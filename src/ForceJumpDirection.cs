/// <summary>
/// AB carries Violett from EntryA to EntryB, BA the other way.
/// </summary>
public enum ForceJumpDirection
{
    DIRECTION_AB,
    DIRECTION_BA,
}
