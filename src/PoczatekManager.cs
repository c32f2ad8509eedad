using UnityEngine;

/// <summary>
/// Beginning room: links the heroine's cage and the paperclip item for the scripts that move the
/// paperclip.
/// </summary>
public class PoczatekManager : MonoBehaviour
{
    public ViolettCage violett;

    /// <summary>
    /// The paperclip; after the fairy connection it hints the swipe.
    /// </summary>
    public AdventureItem spinaczItem;

    /// <summary>
    /// The player has moved the paperclip by telekinesis, so the paperclip no longer needs its input
    /// hint.
    /// </summary>
    public void SpinaczMove()
    {
        spinaczItem.allowInputHint = false;
    }
}
