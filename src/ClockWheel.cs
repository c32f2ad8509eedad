using UnityEngine;

/// <summary>
/// Clock hand wheel. Each swipe turns it one hour (right swipe forward, left back); reaching seven
/// tells the Clock. The hour lives in a game variable, so it is already set when the room is entered.
/// </summary>
public class ClockWheel : AdventureItem
{
    /// <summary>
    /// Hour 0 to 11, where 0 is twelve o'clock.
    /// </summary>
    private const string _HOUR_VARIABLE = "Zegar_Godzina";
    private const int _SEVEN = 7;

    private Clock m_Parent;
    private Quaternion m_StartRotation;

    public void SetParent(Clock clock)
    {
        m_Parent = clock;
    }

    public bool IsSevenOclockSet()
    {
        return Hour == _SEVEN;
    }

    public override void OnInitialize()
    {
        base.OnInitialize();
        m_StartRotation = transform.localRotation;
        UpdateRotation();
    }

    /// <summary>
    /// The swiped direction is in the success variable: 1 is right and 0 is left.
    /// </summary>
    public override void OnSwipeSuccess(string successVariable, BroadcastCollider broadcastCollider)
    {
        int step = AdventureManager.Instance.GetVariable(successVariable) == 1 ? 1 : 11;
        Hour = (Hour + step) % 12;
        UpdateRotation();

        if (IsSevenOclockSet())
            m_Parent.OnSevenOclockSet();
    }

    private int Hour
    {
        get { return AdventureManager.Instance.GetVariable(_HOUR_VARIABLE); }
        set { AdventureManager.Instance.SetVariable(_HOUR_VARIABLE, value); }
    }

    /// <summary>
    /// One hour is 30 degrees clockwise around the wheel's axis.
    /// </summary>
    private void UpdateRotation()
    {
        transform.localRotation = m_StartRotation * Quaternion.Euler(0f, 0f, -30f * Hour);
    }
}
