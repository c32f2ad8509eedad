using UnityEngine;

/// <summary>
/// A fly the heroine can catch. It sits on its own GameObject, apart from its FlyPositionAnimations,
/// which reports each finished clip here. It keeps hovering in random loops until it flies away or
/// falls.
/// </summary>
public class FlyItem : AdventureItem
{
    private enum FlyState
    {
        Arriving,
        Hovering,
        FlyingAway,
        Fallen,
    }

    public FlyPositionAnimations Animations;

    private FlyState m_State = FlyState.Arriving;

    /// <summary>
    /// FlyPositionAnimations starts the first hover loop itself.
    /// </summary>
    public void OnArriveClipFinished()
    {
        m_State = FlyState.Hovering;
    }

    public void OnLoop1ClipFinished()
    {
        KeepHovering();
    }

    public void OnLoop2ClipFinished()
    {
        KeepHovering();
    }

    public void OnFlyAwayClipStarted()
    {
        m_State = FlyState.FlyingAway;
    }

    public void OnFallingClipFinished()
    {
        m_State = FlyState.Fallen;
    }

    private void KeepHovering()
    {
        if (m_State == FlyState.Hovering)
            Animations.PlayRandomLoopClip();
    }
}
