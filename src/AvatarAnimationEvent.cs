/*
 * Forwards each PlayEvent call to the OnEvent subscribers, doing nothing when there are none.
 */
using UnityEngine;

public class AvatarAnimationEvent : MonoBehaviour {

    public delegate void AvatarAnimationEventHandler();
    public event AvatarAnimationEventHandler OnEvent; 
    public void PlayEvent()
    {
        if(OnEvent != null)
        {
            OnEvent();
        }
    }
}
