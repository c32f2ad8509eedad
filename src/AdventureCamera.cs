using UnityEngine;

/// <summary>
/// The room's game camera rig; cameraPlane carries the camera animations (e.g. "kamera_zoom_hand").
/// </summary>
public class AdventureCamera : MonoBehaviour
{
    public GameObject cameraPlane;
}
