using UnityEngine;

/// <summary>
/// Clock pendulum. Its clip loops once started; asking again while it swings keeps the swing going.
/// </summary>
public class WahadloAnimation : MonoBehaviour
{
    public void PlayClip(string clipName)
    {
        if (animation.IsPlaying(clipName))
            return;
        animation[clipName].wrapMode = WrapMode.Loop;
        animation.Play(clipName);
    }
}
