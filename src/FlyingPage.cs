using UnityEngine;

/// <summary>
/// Page-flying effect of the game UI; nothing drives it from code.
/// </summary>
public class FlyingPage : MonoBehaviour
{
}
