/*
 * Drives the clock puzzle from the release of two cones. Each finished release clip is counted,
 * and once the count reaches two the pendulum swings, ticking starts and, if the wheel already
 * shows seven, the cuckoo door opens. Setting seven later also opens the door and grants an
 * achievement. The cones and the wheel get this object as parent, and the door is initialised with
 * it, so they can report back. Saved variables 1663, 1664 and 30265 let OnEnter replay released
 * cones and an open door.
 */
using UnityEngine;

public class Clock : AdventureItem
{
    public ZegarScene Scene;
    public GameObject Door;
    public ClockWheel Wheel;
    public CuckooNPC Cuckoo;
    public WahadloAnimation Pendulum;
    public ConeAnimations m_LeftCone;
    public ConeAnimations m_RightCone;
    private int m_ConesReleasedCount = 0;
    private bool m_bLeftReleased = false;
    private bool m_bRightReleased = false;
    public SoundPlayer TickingSound;
    public SoundPlayer TimeSetSound;

    private bool m_FirstTime = true;

    public bool IsFistTime()
    {
        return m_FirstTime;
    }
    /// <summary>
    /// Once one cone finishes its first move, the other cone starts its own move clip, so the two
    /// moves chain; the flag is cleared whatever id arrives.
    /// </summary>
    public void OnFirstTimeMoveFinished(ConeId _id)
    {
            if(_id == ConeId.LEFT)
                m_RightCone.PlayClip("RuchSzyszki2");
            else
            {
                if(_id == ConeId.RIGHT)
                    m_LeftCone.PlayClip("RuchSzyszki1");
            }
        m_FirstTime = false;
    }

    public void ConesMoveTest()
    {
        OnReleaseClipFinished(ConeId.LEFT);
        OnReleaseClipFinished(ConeId.RIGHT);
    }

    public void OnReleaseClipFinished(ConeId _id)
    {
        // The count decides AreBothConesReleased, not the two flags; it is reset only in OnEnter.
        m_ConesReleasedCount++;

        if (_id == ConeId.LEFT)
            m_LeftCone.ToReleased();
        else if (_id == ConeId.RIGHT)
            m_RightCone.ToReleased();

        if (AreBothConesReleased())
        {
            Pendulum.PlayClip("Wachadlo");
            if (Wheel.IsSevenOclockSet())
                OpenCuckooDoor();

            // Only the cone whose release finished second plays its move clip here.
            if (_id == ConeId.LEFT)
                m_LeftCone.PlayClip("RuchSzyszki1");
            else if (_id == ConeId.RIGHT)
                m_RightCone.PlayClip("RuchSzyszki2");

            TickingSound.Play();            
        }
    }

    private bool AreBothConesReleased()
    {
        return m_ConesReleasedCount >= 2;
    }

    public void OnSevenOclockSet()
    {
        if (AreBothConesReleased())
        {
            OpenCuckooDoor();
            TimeSetSound.Play();
            AdventureScene.Instance.SetAchievement(string.Empty, (int)AchievementType.ZegarMistrzyni);
        }
    }

    private void OpenCuckooDoor()
    {      
        // The variable is set before the animation, so OnEnter sees 1 and reopens the door on the
        // next visit.
        AdventureManager.Instance.SetVariable(30265, 1);     
        Door.GetComponent<DoorAnimations>().OpenDoor();
    }

    public void OnCuckooDoorOpen()
    {
        Cuckoo.OnClockDoorOpen();
    }

    public override void OnInitialize()
    {
        base.OnInitialize();
        m_LeftCone.SetId(ConeId.LEFT);
        m_RightCone.SetId(ConeId.RIGHT);
        m_LeftCone.SetParent(this);
        m_RightCone.SetParent(this);
        Wheel.SetParent(this);
        Door.GetComponent<DoorAnimations>().Init(this);
    }

    public override int OnEnter(bool play)
    {
        int ret = base.OnEnter(play);

        // Zeroing the count first lets the replayed releases below rebuild it from saved state, so
        // each cone saved with value 7 counts once per entry.
        m_ConesReleasedCount = 0;
        m_bLeftReleased = false;
        int leftReleased = AdventureManager.Instance.GetVariable(1663);
        if (leftReleased == 7)
            m_bLeftReleased = true;

        m_bRightReleased = false;
        int rightReleased = AdventureManager.Instance.GetVariable(1664);
        if (rightReleased == 7)
            m_bRightReleased = true;

        if (m_bLeftReleased)
            OnReleaseClipFinished(ConeId.LEFT);
        if (m_bRightReleased)
            OnReleaseClipFinished(ConeId.RIGHT);

        if(AreBothConesReleased())
            TickingSound.Play();

        int cuckooDoor = AdventureManager.Instance.GetVariable(30265);
        if (cuckooDoor == 1)
            OpenCuckooDoor();

        return ret;
    }

    public void OnLeftConeReleased()
    {
        // Only sets the flag read by IsLeftConeReleased; the release count is driven by
        // OnReleaseClipFinished.
        m_bLeftReleased = true;
    }

    public void OnRightConeReleased()
    {
        m_bRightReleased = true;
    }

    public bool IsLeftConeReleased()
    {
        return m_bLeftReleased;
    }

    public bool IsRightConeReleased()
    {
        return m_bRightReleased;
    }
}
