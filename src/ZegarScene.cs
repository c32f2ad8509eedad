using UnityEngine;

/// <summary>
/// Clock room: starts the right cone's release when the worker ant takes the last needle, and makes
/// a locking ant annoyed while the worker ant turns around in front of it.
/// </summary>
public class ZegarScene : AdventureScene
{
    public Clock Clock;

    /// <summary>
    /// Indexed by the number passed to WorkingAntNPC.OnLockingAntEncountered.
    /// </summary>
    public ZegarAnt[] LockingAnts;

    /// <summary>
    /// Records the right cone as released (1664 = 7, which Clock.OnEnter reads on entry); the Clock counts the
    /// release when the clip finishes.
    /// </summary>
    public void PlayRightConeReleaseClip()
    {
        AdventureManager.Instance.SetVariable(1664, 7);
        Clock.m_RightCone.PlayReleaseClip();
    }

    public void OnWorkingAntRotationStarted(int lockingAntIndex)
    {
        LockingAnts[lockingAntIndex].OnPlayAnnoyedClip();
    }

    /// <summary>
    /// Gives the locking ant back the state it had before it got annoyed.
    /// </summary>
    public void OnWorkingAntRotationFinished(int lockingAntIndex)
    {
        ZegarAnt ant = LockingAnts[lockingAntIndex];
        ant.AntState = ant.PreviousAntState;
    }
}
