using UnityEngine;

/// <summary>
/// Pause menu of the in-game GUI; the game counts as paused while its object is active.
/// </summary>
public class PauseUI : MonoBehaviour
{
    public bool IsPaused
    {
        get
        {
            return base.gameObject.activeSelf;
        }
    }
}
