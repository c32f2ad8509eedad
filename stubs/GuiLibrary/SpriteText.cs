// Stand-in for the third-party GUI library's text component (a string drawn by the object's Renderer).
using UnityEngine;

/// <summary>
/// A GUI text label. The colour lives on the object's Renderer (renderer.material.color), as in the library.
/// </summary>
public class SpriteText : MonoBehaviour
{
    /// <summary>The displayed string.</summary>
    public string Text { get; set; }
}
