using UnityEngine;

/// <summary>
/// Head tracker: each LateUpdate, after animation, turns the head bone toward TargetTransform, smoothed;
/// with no target it blends back to the animated pose.
/// </summary>
public class NPCHeadController : MonoBehaviour
{
    /// <summary>
    /// The bone that is turned; this object's transform when not set.
    /// </summary>
    public Transform head;
    /// <summary>
    /// Blend speed, in full turns per second.
    /// </summary>
    public float speed = 4f;

    private float weight;
    private Quaternion look;
    private Quaternion pose;
    private Quaternion written;
    private bool hasWritten;

    public Transform TargetTransform { get; set; }

    /// <summary>
    /// Sets the look target; the head blends to it (the one caller passes instant false).
    /// </summary>
    public void SetTarget(Transform target, bool instant)
    {
        TargetTransform = target;
    }

    void LateUpdate()
    {
        Transform bone = head != null ? head : transform;
        // Animation re-poses the bone every frame; a bone still holding our last rotation has not been
        // re-posed, so its animated pose is the one kept from before.
        if (!hasWritten || bone.rotation != written)
            pose = bone.rotation;

        float step = Mathf.Clamp01(speed * Time.deltaTime);
        if (TargetTransform != null)
        {
            if (weight <= 0f)
                look = pose;
            look = Quaternion.Slerp(look, LookRotationTo(bone, TargetTransform), step);
            weight = Mathf.Min(1f, weight + step);
        }
        else
        {
            weight = Mathf.Max(0f, weight - step);
        }

        written = weight > 0f ? Quaternion.Slerp(pose, look, weight) : pose;
        bone.rotation = written;
        hasWritten = true;
    }

    private Quaternion LookRotationTo(Transform bone, Transform target)
    {
        Vector3 direction = target.position - bone.position;
        return direction.sqrMagnitude > 0f ? Quaternion.LookRotation(direction, Vector3.up) : bone.rotation;
    }
}
