/*
 * Tracks which of five music pieces the Diva knows and which one is current, writing every change
 * into AdventureManager variables so the state can be rebuilt later. OnInitialize reloads all
 * fields from those variables. OnMusicGivenToDiva marks a newly given piece as known and raises
 * the count. The Change methods move the current index either to the next known piece or to the
 * last given one. Awake wires the two idle clips so that the end of each one starts another
 * randomly chosen idle, keeping her idling in a loop.
 */
using UnityEngine;

public class DivaNPC : AdventureNPC
{
    /// <summary>
    /// Size of m_Musics. The search loops below use it both as the wrap point and as the maximum
    /// number of steps.
    /// </summary>
    const int _MAX_MUSICS = 5;

    public SoundPlayer Purr1;
    public SoundPlayer Purr2;
    public SoundPlayer Purr3;

    /// <summary>
    /// Count of known pieces. It starts at 1 to match the single true entry in m_Musics.
    /// </summary>
    private int m_MusicsNo = 1;
    /// <summary>
    /// Known flag per piece, indexed by the integer value of WyspaPogoda. RestoreMusics replaces
    /// these defaults.
    /// </summary>
    private bool[] m_Musics = { false, false, false, true, false };
    private int m_CurrentMusic = 3;
    private int m_LastGivenMusic = -1;

    #region Unity Interface
    protected override void Awake()
    {
        base.Awake();

        AnimationHandler handler = GetComponent<AnimationHandler>();

        // The handler is given method names as strings, so they must match OnIdle1Finished and
        // OnIdle2Finished below.
        handler.BuildOnFinishedEvent("Idle1","OnIdle1Finished",1.0f);
        handler.BuildOnFinishedEvent("Idle2","OnIdle2Finished",1.0f);
    }
    #endregion


    #region Public Interface
    public override void OnInitialize()
    {
        base.OnInitialize();

        RestoreMusics();
    }

    public int GetLastGivenMusic()
    {
        return m_LastGivenMusic;
    }

    public int GetMusicsNo()
    {
        return m_MusicsNo;
    }

    public void OnMusicGivenToDiva(WyspaPogoda pogoda)
    {
        // The enum's integer value is used directly as the array index, so it must lie in 0..4.
        int weather_id = (int)pogoda;

        // Giving a piece that is already known changes nothing: the count, the last-given value
        // and the variables stay as they were.
        if (! m_Musics[weather_id])
        {
            m_Musics[weather_id] = true;

            if (weather_id == 0)
            {
                AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_1_KNOWN,1);
            }
            else if (weather_id == 1)
            {
                AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_2_KNOWN,1);
            }
            else if (weather_id == 2)
            {
                AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_3_KNOWN,1);
            }
            else if (weather_id == 3)
            {
                AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_4_KNOWN,1);
            }
            else if (weather_id == 4)
            {
                AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_5_KNOWN,1);
            }

            m_LastGivenMusic = weather_id;
            // The count, the last given index and the known flag all go to AdventureManager so
            // that RestoreMusics can rebuild the same state.
            AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_LAST_GIVEN, m_LastGivenMusic);

            m_MusicsNo++;
            AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_NO,m_MusicsNo);
        }
    }

    public int DetermineNextMusic()
    {
        // Scans forward from the piece after the current one, wrapping to 0, and stops at the
        // first known piece. Example: with current 3 and only index 3 known, it tries 4, 0, 1, 2
        // and then 3, returning 3.
        int i = m_CurrentMusic + 1;

        for (int loop = 0; loop < _MAX_MUSICS; loop++)
        {
            if (i >= _MAX_MUSICS)
            {
                i = 0;
            }

            if (m_Musics[i]) break;

            i++;
        }

        return i;
    }

    public void ChangeToNextMusic()
    {
        // Same wrap-around search as DetermineNextMusic, but the result becomes the current piece
        // and is stored.
        int i = m_CurrentMusic + 1;

        for (int loop = 0; loop < _MAX_MUSICS; loop++)
        {
            if (i >= _MAX_MUSICS)
            {
                i = 0;
            }

            if (m_Musics[i]) break;

            i++;
        }

        m_CurrentMusic = i;
        AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_CURRENT, m_CurrentMusic);
    }

    public void ChangeToLastGivenMusic()
    {
        // Switches only if the last given piece is marked known; otherwise the current piece
        // stays.
        if (m_Musics[m_LastGivenMusic])
        {
            m_CurrentMusic = m_LastGivenMusic;
            AdventureManager.Instance.SetVariable(AdventureVariables.DIVA_MUSIC_CURRENT, m_CurrentMusic);
        }
    }

    public int GetCurrentMusic()
    {
        return m_CurrentMusic;
    }
    #endregion


    #region Other
    private void PlayRandomIdle( int which2 )
    {
        // Picks 0 or 1 with equal chance, because the integer Random.Range excludes its upper
        // bound.
        int which = Random.Range(0,2);

        AnimationHandler handler = GetComponent<AnimationHandler>();

        if (which == 0)
        {
            handler.CrossFadeToClip("Idle1",1.0f);
        }
        else
        {
            handler.CrossFadeToClip("Idle2",1.0f);
        }
    }

    public void OnIdle1Finished()
    {
        PlayRandomIdle(1);
    }

    public void OnIdle2Finished()
    {
        PlayRandomIdle(0);
    }

    private void RestoreMusics()
    {
        // Overwrites the field defaults, so any piece not flagged 1 in AdventureManager becomes
        // unknown, including the default index 3.
        m_MusicsNo = AdventureManager.Instance.GetVariable(AdventureVariables.DIVA_MUSIC_NO);
        m_CurrentMusic = AdventureManager.Instance.GetVariable(AdventureVariables.DIVA_MUSIC_CURRENT);
        m_LastGivenMusic = AdventureManager.Instance.GetVariable(AdventureVariables.DIVA_MUSIC_LAST_GIVEN);

        int value = AdventureManager.Instance.GetVariable(AdventureVariables.DIVA_MUSIC_1_KNOWN);
        m_Musics[0] = (value == 1);

        value = AdventureManager.Instance.GetVariable(AdventureVariables.DIVA_MUSIC_2_KNOWN);
        m_Musics[1] = (value == 1);

        value = AdventureManager.Instance.GetVariable(AdventureVariables.DIVA_MUSIC_3_KNOWN);
        m_Musics[2] = (value == 1);

        value = AdventureManager.Instance.GetVariable(AdventureVariables.DIVA_MUSIC_4_KNOWN);
        m_Musics[3] = (value == 1);

        value = AdventureManager.Instance.GetVariable(AdventureVariables.DIVA_MUSIC_5_KNOWN);
        m_Musics[4] = (value == 1);
    }
    #endregion
}
