using UnityEngine;

/// <summary>
/// One camera TraceCollider casts the pointer ray through; the list order decides which camera's
/// colliders are tested first.
/// </summary>
[System.Serializable]
public class CameraData
{
    public Camera camera;
}
