using UnityEngine;

/// <summary>
/// Cuckoo living in the clock. It flies out to the branch the first time the door opens; once the
/// door has been opened (variable 30265) it is already on the branch when the room is entered.
/// </summary>
public class CuckooNPC : AdventureNPC
{
    public const string CLIP_WYLOT = "Wylot";

    private CuckooState m_State = CuckooState.AT_CLOCK;

    /// <summary>
    /// Runs before Clock.OnEnter opens the door again, so a cuckoo that already left stays out.
    /// </summary>
    public override int OnBeforeEnter(bool play)
    {
        int ret = base.OnBeforeEnter(play);
        if (AdventureManager.Instance.GetVariable(30265) == 1)
        {
            m_State = CuckooState.AT_BRANCH;
            // Hold the last frame of the flight, which ends on the branch.
            AnimationState state = animation[CLIP_WYLOT];
            state.enabled = true;
            state.weight = 1f;
            state.normalizedTime = 1f;
            animation.Sample();
            state.enabled = false;
        }
        return ret;
    }

    public void OnClockDoorOpen()
    {
        if (m_State != CuckooState.AT_CLOCK)
            return;
        m_State = CuckooState.AT_BRANCH;
        animation.CrossFade(CLIP_WYLOT, 0.3f);
    }
}
