using UnityEngine;

/// <summary>
/// Clock hand wheel. Each swipe turns it one hour (right swipe forward, left back); reaching seven
/// tells the Clock.
/// </summary>
public class ClockWheel : AdventureItem
{
    private const int _SEVEN = 7;

    private Clock m_Parent;

    /// <summary>
    /// Hour 0 to 11, where 0 is twelve o'clock.
    /// </summary>
    private int m_Hour;

    public void SetParent(Clock clock)
    {
        m_Parent = clock;
    }

    public bool IsSevenOclockSet()
    {
        return m_Hour == _SEVEN;
    }

    /// <summary>
    /// The swiped direction is in the success variable: 1 is right and 0 is left.
    /// </summary>
    public override void OnSwipeSuccess(string successVariable, BroadcastCollider broadcastCollider)
    {
        int step = AdventureManager.Instance.GetVariable(successVariable) == 1 ? 1 : 11;
        m_Hour = (m_Hour + step) % 12;

        if (IsSevenOclockSet())
            m_Parent.OnSevenOclockSet();
    }
}
