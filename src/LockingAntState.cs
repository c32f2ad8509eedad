/// <summary>
/// Eight states, 0 to 7, for the locking ant; LOCK is default.
/// </summary>
public enum LockingAntState
{
    LOCK,
    ANNOYED,
    WALK_TO_PASS,
    PASS,
    WALK_TO_LOCK,
    WALK_TO_LOCK2,
    LOCK2,
    LOCK3,
}
