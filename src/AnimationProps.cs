/*
 * On Awake, sets the speed, wrap mode and starting normalized time of the Animation's default
 * clip. The start is random in [0, 1] or the inspector value clamped to that range.
 */
using UnityEngine;

public class AnimationProps : MonoBehaviour {
	public float speed;
	public float normalizedTime;
    public bool randomNormalizedTime;
    public WrapMode wrapMode;

	// Use this for initialization
	void Awake () {
		animation[animation.clip.name].speed = speed;
        if (randomNormalizedTime)
        {
            animation[animation.clip.name].normalizedTime = Random.Range(0.0f, 1.0f);
        }
        else
        {
            animation[animation.clip.name].normalizedTime = Mathf.Clamp01(normalizedTime);
        }
		animation[animation.clip.name].wrapMode = wrapMode;
	}
}
