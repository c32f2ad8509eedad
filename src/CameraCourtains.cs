using UnityEngine;

/// <summary>
/// Transition curtains drawn in front of a camera; SetCamera moves them onto another camera.
/// </summary>
public class CameraCourtains : MonoBehaviour
{
    public static CameraCourtains instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Parents the curtains to the camera, keeping their local placement, so they cover that
    /// camera's view.
    /// </summary>
    public void SetCamera(Camera cam)
    {
        Vector3 localPosition = transform.localPosition;
        Quaternion localRotation = transform.localRotation;

        transform.parent = cam.transform;
        transform.localPosition = localPosition;
        transform.localRotation = localRotation;
    }
}
