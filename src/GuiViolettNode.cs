using UnityEngine;

/// <summary>
/// Anchor on the inventory strip; GuiViolettMover adds one by name to each of its slot nodes.
/// </summary>
public class GuiViolettNode : MonoBehaviour
{
}
