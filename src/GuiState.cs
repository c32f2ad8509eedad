using UnityEngine;

/// <summary>
/// GUI panel shown by the pause menu (SuperGui.pauseShow).
/// </summary>
public class GuiState : MonoBehaviour
{
}
