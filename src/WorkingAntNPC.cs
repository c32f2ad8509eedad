/*
 * Runs a working ant that walks out of a hole, fetches four needles one at a time and then a cork.
 * It turns round when it meets a locking ant, picks up a needle or reaches certain path ends.
 * WorkingAntPositionAnimations calls back into it when path clips end. It in turn pauses, resumes
 * or inverts those clips, starts a two-second break before each trip and drives a timed 180-degree
 * turn in Update. Progress is packed into variable 30269 (needle count, carried item, current
 * clip) and into the needle variables, so OnEnter can rebuild the scene and resume the walk.
 */
using UnityEngine;

public class WorkingAntNPC : ZegarAnt
{
    public enum AntStuff
    {
        NOTHING = 0x0,
        STALK = 0x1,
        CORK = 0x2
    }

    public const float _WALK_ANIMATIONS_SPEED = 2f; 

    private const int _STALKS_NO = 4;

    public SoundPlayer TuptSound;
    public Clock Zegar;
    public GameObject CorkAtBranch;
    public GameObject CorkAtHole;
    public GameObject CorkAtHoleCollider;
    public GameObject[] StalksAtScene;

    private bool m_bPositionAnimationsPausedOnStart = false;
    private bool m_CorkReleased;
    public SoundPlayer QuarrelSound;
    public WorkingAntPositionAnimations PositionAnimations;
    public GameObject RotationLayer;
    private bool m_MissionFinished = false;
    private int m_StalksCounter = 0;
    private AntStuff m_Stuff = AntStuff.NOTHING;
    private bool m_bAntHidden = true; 
    /// <summary>
    /// Runs once, one second after a turn ends; when it fires, Update switches the object back on
    /// with SetObjectEnabled(true).
    /// </summary>
    private SimpleTimer m_ColliderEnableTimer = new SimpleTimer(1f, SimpleTimer.TimerType.ONCE);
    /// <summary>
    /// Break spent in the hole before each trip; StartLittleBreakTimer gives it a two-second
    /// period, and Update calls GoOutOfHole when it fires.
    /// </summary>
    private SimpleTimer LittleBreak = new SimpleTimer();
    /// <summary>
    /// Index of the locking ant met last, or -1. It is reported to the scene at the start and at
    /// the end of the turn, then reset to -1.
    /// </summary>
    private int m_LockingAntEncounteredIndex = -1;

    public WorkingAntNPC() : base(AntType.WORKING_ANT)
    {
    }

    private void ShowAnt()
    {
        m_bAntHidden = false;
        SetVisible(true);
        TuptSound.Play();
    }

    private void HideAnt()
    {
        TuptSound.Stop(true);
        m_bAntHidden = true;
        SetVisible(false);
    }

    public bool AreAllStalksTransportedToHole()
    {
        // A count of 4 or more makes the path choose scierzka_6_8 instead of scierzka_6_5 after
        // scierzka_3_6.
        return m_StalksCounter >= _STALKS_NO;  
    }

    public void OnAntBackToHole()
    {
        // Reached when the backward walk on scierzka_0_1 ends; the ant is stopped and hidden
        // before its load is dropped.
        MeshAnimations.StopAllClips();
        PositionAnimations.StopAnimation();
        HideAnt();
        if (CarryingStuff == AntStuff.STALK)
            LeaveStalkAtHole();
        else if (CarryingStuff == AntStuff.CORK)
        {
            LeaveCorkBeforeHole();
            m_MissionFinished = true;
            AdventureManager.Instance.SetVariable(1607, 12);
            AdventureManager.Instance.SetVariable(1608, 1);
        }

        // While the mission is open, another trip starts two seconds later. Once it is finished,
        // the break timer is disabled so she stays in the hole.
        if (!m_MissionFinished)
            StartLittleBreakTimer();
        else
            LittleBreak.Disable();
    }

    private void StartLittleBreakTimer()
    {
        LittleBreak.SetPeriod(2f);
        LittleBreak.Enabled = true;
    }

    public void OnCorkReleased(string stringParam, int intParam)
    {        
        StartLittleBreakTimer();
    }

    private void TakeCork()
    {
        AdventureScene.Instance.SetObjectActive(CorkAtBranch, false);
        CorkAtAnt.SetActive(true);
        // Setting the property also writes the carried item into the second byte of variable
        // 30269.
        CarryingStuff = AntStuff.CORK;
        OnLockingHoleCorkTaken();
    }

    private void LeaveCorkBeforeHole()
    {
        CorkAtAnt.SetActive(false);
        AdventureScene.Instance.SetObjectActive(CorkAtHole, true);
        CarryingStuff = AntStuff.NOTHING;
    }

    /// <summary>
    /// Needle variable names are one-based, so index 0 becomes "Igla1_Zegar". Setting it to 3 is
    /// the value OnEnter later counts as taken.
    /// </summary>
    private void TakeStalk(int whichStalk)
    {
        string whichStalkStr = "Igla" + (whichStalk + 1).ToString() + "_Zegar"; 
        AdventureManager.Instance.SetVariable(whichStalkStr, 3);
        StalksAtScene[whichStalk].SetActive(false);
        StalkAtAnt.SetActive(true);
        CarryingStuff = AntStuff.STALK;
    }

    private void LeaveStalkAtHole()
    {
        StalkAtAnt.SetActive(false);
        CarryingStuff = AntStuff.NOTHING;
        // Each dropped needle raises the count and stores it in the low byte of 30269; a third
        // needle makes that byte 3.
        m_StalksCounter++;
        UpdateStalksNoVariable();
    }

    public void OnStalkEncountered(int which)
    {
        // Needles are ignored while anything is carried, so she takes one at a time.
        if (CarryingStuff == AntStuff.NOTHING)
        {
            TakeStalk(which);

            // Taking needle index 3 also marks the right cone released on the clock and plays its
            // release clip in the scene.
            if (which == 3)
            {
                Zegar.OnRightConeReleased();
                Scene.PlayRightConeReleaseClip();
            }

            // Any needle but index 0 makes the ant turn round and walk back with it.
            if (which != 0)
                StartAntRotation();
        }
    }

    private void InvertDirection()
    {
        PositionAnimations.InvertDirection();
    }

    public AntStuff CarryingStuff
    {
        get
        {
            return m_Stuff;
        }
        set
        {
            m_Stuff = value;
            UpdateStuffVariable();
        }
    }

    public void StartAntRotation()
    {
        // The turn freezes the path clip, resets the turn time and switches the object off until
        // the collider timer fires after the turn.
        if (m_LockingAntEncounteredIndex != -1)
            Scene.OnWorkingAntRotationStarted(m_LockingAntEncounteredIndex);
        PositionAnimations.Pause();
        CurrentRotationTime = 0;
        m_RotationEnabled = true;
        SetObjectEnabled(false);
    }

    private void EndAntRotation()
    {
        // After the turn the walk resumes in the opposite direction, keeping the position within
        // the current clip.
        PositionAnimations.Resume();
        PositionAnimations.InvertDirectionAfterCollisionWithAnt();
        if (m_LockingAntEncounteredIndex != -1)
        {
            Scene.OnWorkingAntRotationFinished(m_LockingAntEncounteredIndex);
            m_LockingAntEncounteredIndex = -1;
        }
        m_ColliderEnableTimer.Restart();
    }

    public void OnLockingAntEncountered(int whichAnt)
    {
        m_LockingAntEncounteredIndex = whichAnt;
        QuarrelSound.Play();
        StartAntRotation();
    }

    public void OnCorkEncountered(int which)
    {
        // Cork 5 can be taken only once all needles are home; taking it also enables the collider
        // of the cork at the hole.
        if (which == 5 && AreAllStalksTransportedToHole())
        {
            TakeCork();
            AdventureScene.Instance.SetObjectCollider(CorkAtHoleCollider, true);
        }
        else if (which == 6)
        {
            LeaveCorkBeforeHole();
            PositionAnimations.Pause();
            MeshAnimations.PlayIdleClip();
        }
    }

    public void OnLockingHoleCorkTaken()
    {
        PositionAnimations.Resume();
        m_MissionFinished = true;
        // Variable 1607 is set to 4 here and to 12 when the cork is dropped at the hole; OnEnter
        // treats both values as mission done.
        AdventureManager.Instance.SetVariable(1607, 4);
        AdventureManager.Instance.SetVariable(1608, 1);
    }

    void GoOutOfHole()
    {
        ShowAnt();
        MeshAnimations.PlayWalkClip();
        PositionAnimations.PlayPath01Clip();
    }

    private float CurrentRotationTime = 0f;
    private bool m_RotationEnabled = false;
    private float RotationTime = _WALK_ANIMATIONS_SPEED;
    private Quaternion Rot0 = Quaternion.Euler(0f, 0f, 0f);
    private Quaternion Rot180 = Quaternion.Euler(0f, 180f, 0f);
    override public void Update()
    {
        base.Update();
        if (LittleBreak.Tick())
        {
            LittleBreak.Enabled = false;
            GoOutOfHole();
        }
        if (m_RotationEnabled)
        {
            // The turn lasts RotationTime, two seconds. After one second the fraction is 0.5 and
            // the layer sits at 90 degrees; the time is clamped so the last frame lands exactly on
            // the end rotation.
            CurrentRotationTime += Time.deltaTime;
            bool finished = false;
            if (CurrentRotationTime >= RotationTime)
            {
                finished = true;
                CurrentRotationTime = RotationTime;
            }
            // Forward walking turns from 0 to 180 degrees and backward from 180 back to 0; the
            // direction is read before EndAntRotation inverts it.
            if (PositionAnimations.IsForward())
                RotationLayer.transform.localRotation = Quaternion.Slerp(Rot0, Rot180, CurrentRotationTime / RotationTime);
            else if (PositionAnimations.IsBackward())
                RotationLayer.transform.localRotation = Quaternion.Slerp(Rot180, Rot0, CurrentRotationTime / RotationTime);

            if (finished)
            {
                m_RotationEnabled = false;
                OnRotationClipFinished();
            }
        }
        if (m_ColliderEnableTimer.Tick())
        {
            m_ColliderEnableTimer.Enabled = false;
            SetObjectEnabled(true);
        }
    }

    public override void OnRotationClipFinished()
    {
        base.OnRotationClipFinished();
        EndAntRotation();
    }

    public void Rotation180()
    {
        RotationLayer.transform.localRotation = Quaternion.Euler(0, 180, 0);
    }

    public void Rotation0()
    {
        RotationLayer.transform.localRotation = Quaternion.Euler(0, 0, 0);
    }

    public bool IsSomethingCarried()
    {
        return m_Stuff != AntStuff.NOTHING;
    }

    public bool IsCorkCarried()
    {
        return m_Stuff == AntStuff.CORK;
    }

    public void OnTransportedCorkTaken(string stringParam, int intParam)
    {
        MeshAnimations.PlayWalkClip();
        PositionAnimations.Resume();
    }

    /// <summary>
    /// After the base data this writes a fixed sequence of zero and false values: an int, three
    /// bools, an int, two bools, a float and an int. Read must consume the same sequence in the
    /// same order so that later records stay aligned.
    /// </summary>
    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
        bool placeholderBool = false;
        float placeholderFloat = 0f;
        int placeholderInt = 0;

        writer.Write(placeholderInt);
        writer.Write(placeholderBool);
        writer.Write(placeholderBool);
        writer.Write(placeholderBool);

        writer.Write(placeholderInt);
        writer.Write(placeholderBool);
        writer.Write(placeholderBool);

        writer.Write(placeholderFloat);

        writer.Write(placeholderInt);
    }

    public override void Read(GameBinaryReader reader)
    {
        base.Read(reader);
        int placeholderInt = reader.ReadInt32();
        bool placeholderBool = reader.ReadBoolean();
        placeholderBool = reader.ReadBoolean();
        placeholderBool = reader.ReadBoolean();

        placeholderInt = reader.ReadInt32();
        placeholderBool = reader.ReadBoolean();
        placeholderBool = reader.ReadBoolean();

        float placeholderFloat = reader.ReadSingle();

        placeholderInt = reader.ReadInt32();
    }

    public override int OnEnter(bool play)
    {
        int ret = base.OnEnter(play);
        // Item and clip id come from 30269. The needle count decoded here is then replaced by a
        // recount of the four needle variables, less a needle she carries.
        int variable = AdventureManager.Instance.GetVariable(30269);
        m_StalksCounter = variable & 0xff;
        // Bits 8 to 15 hold the item and bits 16 to 23 the clip id. For 0x00030201 the item is 2
        // (CORK) and the clip id is 3 (scierzka_2_3). Assigning m_Stuff directly skips the setter,
        // so 30269 is not rewritten while it is read.
        m_Stuff = (AntStuff)((variable & 0xff00) >> 8);
        int currentAnimationId = (variable & 0xff0000) >> 16;

        m_StalksCounter = 0;
        if (AdventureManager.Instance.GetVariable(1613) == 3)
            m_StalksCounter++;
        if (AdventureManager.Instance.GetVariable(1614) == 3)
            m_StalksCounter++;
        if (AdventureManager.Instance.GetVariable(1615) == 3)
            m_StalksCounter++;
        if (AdventureManager.Instance.GetVariable(1616) == 3)
            m_StalksCounter++;

        // The cork walk resumes only when 1606 equals 4 and 1607 is neither 4 nor 12.
        m_CorkReleased = AdventureManager.Instance.GetVariable(1606) == 4;
        bool detected = AdventureManager.Instance.GetVariable(1607) == 4 || AdventureManager.Instance.GetVariable(1607) == 12;
        m_CorkReleased &= !detected;
        if (m_bAntHidden)
            HideAnt();
        else
            ShowAnt();
        // The object is enabled only when no turn is running and the collider timer is not
        // pending.
        bool endState = !(m_RotationEnabled || m_ColliderEnableTimer.Enabled);
        SetObjectEnabled(endState);
        if (m_Stuff == AntStuff.CORK)
            CorkAtAnt.SetActive(true);
        else if (m_Stuff == AntStuff.STALK)
            StalkAtAnt.SetActive(true);

        // The first m_StalksCounter entries of StalksAtScene are hidden, so a count of 4 needs at
        // least four entries.
        for (int i = 0; i < m_StalksCounter; i++)
        {
            var item = StalksAtScene[i].GetComponent<AdventureItem>();
            if (item != null)
                item.SetVisible(false, true);
        }
        // A needle she carries is taken but not home yet; it is counted when she drops it.
        if (m_Stuff == AntStuff.STALK)
            m_StalksCounter--;

        if (m_bPositionAnimationsPausedOnStart)
            PositionAnimations.Pause();

        if (m_CorkReleased)
        {
            // Clip id 0 means no path clip was recorded, so a fresh two-second break starts;
            // otherwise the ant appears and resumes the saved clip.
            if (currentAnimationId == 0)
                OnCorkReleased(string.Empty, 0);
            else
            {
                ShowAnt();
                PositionAnimations.PlayClipWithId(currentAnimationId);
            }
        }
        else
            HideAnt();

        return ret;
    }

    private void UpdateStalksNoVariable()
    {
        int variable = AdventureManager.Instance.GetVariable(30269);
        // The mask clears the low byte and bit 31, so the item and clip bytes keep their values.
        variable &= 0x7fffff00;
        variable |= m_StalksCounter; 
        AdventureManager.Instance.SetVariable(30269, variable);
    }

    private void UpdateStuffVariable()
    {
        int variable = AdventureManager.Instance.GetVariable(30269);
        variable &= 0x7fff00ff;
        variable |= ((int)m_Stuff) << 8;
        AdventureManager.Instance.SetVariable(30269, variable);
    }

    public void UpdatePositionAnimationVariable(int id)
    {
        int variable = AdventureManager.Instance.GetVariable(30269);
        // The third byte holds the id from GetCurrentClipId: 1 to 11, or 0 when no walk clip
        // matches.
        variable &= 0x7f00ffff;
        variable |= id << 16;
        AdventureManager.Instance.SetVariable(30269, variable);
    }

    public override void OnInitialize()
    {
        base.OnInitialize();
        // Walk clips play at a multiplier of 2, the same value used as RotationTime for turns.
        PositionAnimations.ClipsSpeedMultiplier = _WALK_ANIMATIONS_SPEED;
        PositionAnimations.OnInitialize();
        MeshAnimations.OnInitialize();
    }
}
