/*
 * Steers the working ant along a network of path clips. OnInitialize attaches a handler to the
 * start and the end of every walk clip. When a clip ends going forward, or reaches its start going
 * backward, the matching handler picks the next clip from the direction and from what
 * WorkingAntNPC carries or has delivered. Every PlayPath method sets variable 30264 and stores the
 * clip's id in the ant's saved variable, so PlayClipWithId can resume the clip after re-entry. A
 * backward arrival at the start of scierzka_0_1 returns the ant to its hole.
 */
using UnityEngine;

public class WorkingAntPositionAnimations : AnimationDirection
{
    public const string CLIP_PATH01 = "scierzka_0_1";
    public const string CLIP_PATH12 = "scierzka_1_2";
    public const string CLIP_PATH23 = "scierzka_2_3";
    public const string CLIP_PATH36 = "scierzka_3_6";
    public const string CLIP_PATH37 = "scierzka_3_7";
    public const string CLIP_PATH41 = "scierzka_4_1";
    public const string CLIP_PATH42 = "scierzka_4_2";
    public const string CLIP_PATH65 = "scierzka_6_5";
    public const string CLIP_PATH68 = "scierzka_6_8";
    public const string CLIP_PATH74 = "scierzka_7_4";
    public const string CLIP_PATH76 = "scierzka_7_6";

    public WorkingAntNPC Parent;

    /// <summary>
    /// WalkClips, BackwardFunctions and ForwardFunctions are matched by index, so all three must
    /// keep the same order and length.
    /// </summary>
    private string[] WalkClips = { CLIP_PATH01, CLIP_PATH12, CLIP_PATH23, CLIP_PATH36, CLIP_PATH37, CLIP_PATH41, CLIP_PATH42, CLIP_PATH65, CLIP_PATH68, CLIP_PATH74, CLIP_PATH76 };

    private string[] BackwardFunctions = { "OnPath01ClipFinished_B", "OnPath12ClipFinished_B", "OnPath23ClipFinished_B", "OnPath36ClipFinished_B", "OnPath37ClipFinished_B",
        "OnPath41ClipFinished_B", "OnPath42ClipFinished_B", "OnPath65ClipFinished_B", "OnPath68ClipFinished_B", "OnPath74ClipFinished_B", "OnPath76ClipFinished_B"};

    private string[] ForwardFunctions = { "OnPath01ClipFinished_F", "OnPath12ClipFinished_F", "OnPath23ClipFinished_F", "OnPath36ClipFinished_F", "OnPath37ClipFinished_F",
        "OnPath41ClipFinished_F", "OnPath42ClipFinished_F", "OnPath65ClipFinished_F", "OnPath68ClipFinished_F", "OnPath74ClipFinished_F", "OnPath76ClipFinished_F"};

    public WorkingAntPositionAnimations()
    {

    }

    public void OnInitialize()
    {
        for (int i = 0; i < WalkClips.Length; i++)
        {
            // The time-0 event calls the _B handler and the time-1 event the _F handler. Each
            // handler checks the direction, so it acts only when the clip was played in the
            // matching direction.
            BuildOnStartedEvent(WalkClips[i], BackwardFunctions[i], 0f);
            BuildOnFinishedEvent(WalkClips[i], ForwardFunctions[i], 1f);
        }
    }


    private void OnAntBackToHole()
    {
        // The direction is inverted before the parent is told, so the next trip out starts
        // forward.
        InvertDirection();
        Parent.OnAntBackToHole();
    }

    public void OnPath01ClipFinished_F()
    {
        if (IsForward())
            PlayPath12Clip();
    }

    public void OnPath01ClipFinished_B()
    {
        if (IsBackward())
            OnAntBackToHole();
    }

    public void OnPath12ClipFinished_F()
    {
        if (IsForward())
            PlayPath23Clip();
    }

    public void OnPath12ClipFinished_B()
    {
        if (IsBackward())
            PlayPath01Clip();
    }

    public void OnPath23ClipFinished_F()
    {
        if (IsForward())
        {
            // At point 3 a needle bearer goes on to scierzka_3_7 and an empty ant to scierzka_3_6.
            if (Parent.CarryingStuff == WorkingAntNPC.AntStuff.STALK)
                PlayPath37Clip();
            else
                PlayPath36Clip();
        }
    }

    public void OnPath23ClipFinished_B()
    {
        if (IsBackward())
            PlayPath12Clip();
    }

    public void OnPath36ClipFinished_F()
    {
        if (IsForward())
        {
            // With all needles home the ant continues along scierzka_6_8, otherwise along
            // scierzka_6_5.
            if (Parent.AreAllStalksTransportedToHole())
                PlayPath68Clip();
            else
                PlayPath65Clip();
        }
    }

    public void OnPath36ClipFinished_B()
    {
        if (IsBackward())
            PlayPath23Clip();
    }

    public void OnPath37ClipFinished_F()
    {
        if (IsForward())
            PlayPath74Clip();
    }

    public void OnPath37ClipFinished_B()
    {
        if (IsBackward())
            PlayPath23Clip();
    }

    public void OnPath41ClipFinished_F()
    {
        if (IsForward())
        {
            // The end of scierzka_4_1 turns the ant round, so it walks scierzka_0_1 backward,
            // facing 180 degrees, and reaches the hole at its start.
            InvertDirection();
            PlayPath01Clip();
        }
    }

    public void OnPath41ClipFinished_B()
    {
        if (IsBackward())
            PlayPath74Clip();
    }

    public void OnPath42ClipFinished_F()
    {
        if (IsForward())
            PlayPath23Clip();
    }

    public void OnPath42ClipFinished_B()
    {
        if (IsBackward())
            PlayPath74Clip();
    }

    public void OnPath65ClipFinished_F()
    {
        // Reaching the end of scierzka_6_5 or scierzka_6_8 starts a turn; EndAntRotation then
        // inverts the walk, so the clip runs back to its start.
        if (IsForward())
            Parent.StartAntRotation();
    }

    public void OnPath65ClipFinished_B()
    {
        if (IsBackward())
        {
            // Coming back along scierzka_6_5, a loaded ant returns through scierzka_3_6 towards
            // the hole and an empty one through scierzka_7_6.
            if (Parent.IsSomethingCarried())
                PlayPath36Clip();
            else
                PlayPath76Clip();
        }
    }

    public void OnPath68ClipFinished_F()
    {
        if (IsForward())
            Parent.StartAntRotation();
    }

    public void OnPath68ClipFinished_B()
    {
        if (IsBackward())
            PlayPath36Clip();
    }

    public void OnPath74ClipFinished_F()
    {
        if (IsForward())
        {
            // At point 4 a needle bearer takes scierzka_4_1, whose end sends it home; an empty ant
            // takes scierzka_4_2, which leads on to scierzka_2_3.
            if (Parent.CarryingStuff == WorkingAntNPC.AntStuff.STALK)
                PlayPath41Clip();
            else
                PlayPath42Clip();
        }
    }

    public void OnPath74ClipFinished_B()
    {
        if (IsBackward())
            PlayPath37Clip();
    }

    public void OnPath76ClipFinished_B()
    {
        if (IsBackward())
        {
            // The start of scierzka_7_6 is a turnaround: the walk flips to forward, the rotation
            // layer is reset to 0 and scierzka_7_4 follows.
            InvertDirection();
            Parent.Rotation0();
            PlayPath74Clip();
        }
    }

    public void OnPath76ClipFinished_F()
    {
        if (IsForward())
        {
            if (Parent.AreAllStalksTransportedToHole())
                PlayPath68Clip();
            else
                PlayPath65Clip();
        }
    }

    private void DoHintShowingProtection()
    {
        // Runs at every path clip start, so 30264 stays at 1 from the first walk on.
        AdventureManager.Instance.SetVariable(30264, 1);
    }

    public void PlayClipWithId(int id)
    {
        // Ids run from 1 to 11 in WalkClips order, the same numbering GetCurrentClipId returns; 0
        // or any other value plays nothing.
        if (id == 1)
            PlayPath01Clip();
        else if (id == 2)
            PlayPath12Clip();
        else if (id == 3)
            PlayPath23Clip();
        else if (id == 4)
            PlayPath36Clip();
        else if (id == 5)
            PlayPath37Clip();
        else if (id == 6)
            PlayPath41Clip();
        else if (id == 7)
            PlayPath42Clip();
        else if (id == 8)
            PlayPath65Clip();
        else if (id == 9)
            PlayPath68Clip();
        else if (id == 10)
            PlayPath74Clip();
        else if (id == 11)
            PlayPath76Clip();
    }

    public void PlayPath01Clip()
    {
        // Only scierzka_0_1 sets the facing directly: 0 degrees when leaving the hole and 180 when
        // returning.
        if (IsForward())
            Parent.Rotation0();
        else if (IsBackward())
            Parent.Rotation180();
        DoHintShowingProtection();
        PlayClip(CLIP_PATH01);
        // The id is read back after PlayClip, for example 3 for scierzka_2_3, and saved in the
        // third byte of variable 30269.
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath12Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH12);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath23Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH23);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath36Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH36);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath37Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH37);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath41Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH41);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath42Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH42);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath65Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH65);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath68Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH68);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath74Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH74);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void PlayPath76Clip()
    {
        DoHintShowingProtection();
        PlayClip(CLIP_PATH76);
        int currentClipId = GetCurrentClipId();
        Parent.UpdatePositionAnimationVariable(currentClipId);
    }

    public void InvertDirectionAfterCollisionWithAnt()
    {
        InvertDirection();
        // The current clip is inverted without resetting its time, so the ant walks back from
        // where it met the other ant; every other clip is inverted with a time reset.
        for (int i = 0; i < WalkClips.Length; i++)
        {
            if (m_CurrentClipName == WalkClips[i])
                InvertClipExcludingTimeReset(WalkClips[i]);
            else
                InvertClipIncludingTimeReset(WalkClips[i]);
        }
    }

    public int GetCurrentClipId()
    {
        string name = GetCurrentClipName();
        // Returns 0 when the current clip is none of the walk clips.
        int ret = 0;
        if (name == CLIP_PATH01)
            ret = 1;
        else if (name == CLIP_PATH12)
            ret = 2;
        else if (name == CLIP_PATH23)
            ret = 3;
        else if (name == CLIP_PATH36)
            ret = 4;
        else if (name == CLIP_PATH37)
            ret = 5;
        else if (name == CLIP_PATH41)
            ret = 6;
        else if (name == CLIP_PATH42)
            ret = 7;
        else if (name == CLIP_PATH65)
            ret = 8;
        else if (name == CLIP_PATH68)
            ret = 9;
        else if (name == CLIP_PATH74)
            ret = 10;
        else if (name == CLIP_PATH76)
            ret = 11;
        return ret;
    }

    public string GetClipName(int id)
    {
        string ret = string.Empty;

        // Ids here start at 0, so GetClipName(2) gives scierzka_2_3, which GetCurrentClipId
        // reports as 3.
        if (id == 0)
            ret = CLIP_PATH01;
        else if (id == 1)
            ret = CLIP_PATH12;
        else if (id == 2)
            ret = CLIP_PATH23;
        else if (id == 3)
            ret = CLIP_PATH36;
        else if (id == 4)
            ret = CLIP_PATH37;
        else if (id == 5)
            ret = CLIP_PATH41;
        else if (id == 6)
            ret = CLIP_PATH42;
        else if (id == 7)
            ret = CLIP_PATH65;
        else if (id == 8)
            ret = CLIP_PATH68;
        else if (id == 9)
            ret = CLIP_PATH74;
        else if (id == 10)
            ret = CLIP_PATH76;

        return ret;
    }
}
