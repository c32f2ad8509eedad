// Stand-in for the third-party GUI library's sprite component (a frame-based quad drawn by the object's Renderer).
using UnityEngine;

/// <summary>
/// A GUI sprite showing one named frame of its atlas. The colour and visibility live on the object's Renderer
/// (renderer.material.color, renderer.enabled), as in the library.
/// </summary>
public class Sprite : MonoBehaviour
{
    /// <summary>Name of the frame shown now ("" before the first ChangeFrame).</summary>
    public string CurrentFrame { get; private set; } = "";

    /// <summary>Switches the displayed frame to the named one; the callers do not reveal what the two flags mean.</summary>
    public void ChangeFrame(string frameName, bool a, bool b)
    {
        CurrentFrame = frameName;
    }
}
