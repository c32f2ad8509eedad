/// <summary>
/// Ant that locks a path of the clock: the worker ant turns back in front of it, and it is annoyed while the
/// worker ant turns (ZegarScene.OnWorkingAntRotationStarted/Finished).
/// </summary>
public class LockingAntNPC : ZegarAnt
{
    public LockingAntNPC() : base(AntType.LOCKING_ANT)
    {
    }
}
