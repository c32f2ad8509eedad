/*
 * Plays a fly item's clips and passes clip-finished events on as calls to the linked FlyItem. The
 * arrival clip leads straight into one of two loop clips, chosen at random. Loop, arrival and
 * falling finishes are each reported to the fly.
 */
using UnityEngine;

public class FlyPositionAnimations : AnimationHandler 
{
    private const string CLIP_WLATUJE = "Wlatuje";
    private const string CLIP_WYLATUJE = "Wylatuje";
    private const string CLIP_POZYCJA_1 = "Pozycja 1";
    private const string CLIP_POZYCJA_2 = "Pozycja 2";

    public FlyItem Fly;

    /// <summary>
    /// Falling variants. PlayFallingClip takes an index into this array, so valid values are 0 to
    /// 2.
    /// </summary>
    private string[] FallingsClipNames = { "Spada 1","Spada 2","Spada 3" };

    /// <summary>
    /// Static, so it counts every instance that has run Awake, across all flies.
    /// </summary>
    static private int FliesCounter = 0;

    #region Unity Interface
    public override void Awake () 
    {
        base.Awake();
        FliesCounter++;

        BuildOnFinishedEvent(CLIP_WLATUJE,"OnArriveClipFinished",1.0f);

        BuildOnFinishedEvent(CLIP_POZYCJA_1,"OnLoop1ClipFinished",1.0f);
        BuildOnFinishedEvent(CLIP_POZYCJA_2,"OnLoop2ClipFinished",1.0f);

        for (int i = 0; i < FallingsClipNames.Length; i++)
        {
            // All three falling clips share one finish handler, so the fly is not told which
            // variant ended.
            BuildOnFinishedEvent(FallingsClipNames[i],"OnFallingFinished",1.0f);
        }
    }
    #endregion

    #region Public Interface
    public void PlayLoop1Clip()
    {
        PlayClip(CLIP_POZYCJA_1);
    }

    public void PlayLoop2Clip()
    {
        PlayClip(CLIP_POZYCJA_2);
    }

    public void PlayFlyAwayClip()
    {
        // The fly is notified before the clip starts.
        Fly.OnFlyAwayClipStarted();

        PlayClip(CLIP_WYLATUJE);
    }

    public void PlayArriveClip()
    {
        PlayClip(CLIP_WLATUJE);
    }

    public void OnLoop1ClipFinished()
    {
        Fly.OnLoop1ClipFinished();
    }

    public void OnLoop2ClipFinished()
    {
        Fly.OnLoop2ClipFinished();
    }

    public void PlayRandomLoopClip()
    {
        int which = Random.Range(0,2);

        if (which == 0)
        {
            PlayLoop1Clip();
        }
        else
        {
            PlayLoop2Clip();
        }
    }

    public void OnArriveClipFinished()
    {
        Fly.OnArriveClipFinished();

        PlayRandomLoopClip();
    }

    public void OnFlyAwayClipFinished()
    {
    }

    public void PlayFallingClip(int whichVariant)
    {
	    PlayClip(FallingsClipNames[whichVariant]);
    }

    public void OnFallingFinished()
    {
        Fly.OnFallingClipFinished();
    }
    #endregion
}
