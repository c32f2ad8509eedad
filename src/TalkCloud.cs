using UnityEngine;

/// <summary>
/// Speech cloud of the in-game GUI (SuperGui.talkCloud).
/// </summary>
public class TalkCloud : MonoBehaviour
{
}
