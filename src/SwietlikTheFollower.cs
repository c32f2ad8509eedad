using UnityEngine;

/// <summary>
/// Firefly that follows its target with a smooth lag.
/// </summary>
public class SwietlikTheFollower : MonoBehaviour
{
    public Transform target;

    /// <summary>
    /// Share of the remaining distance covered per second.
    /// </summary>
    public float followSpeed = 2f;

    /// <summary>
    /// Puts the firefly on its target at once, so it does not drift in from its editor position.
    /// </summary>
    public void SetOnTarget()
    {
        transform.position = target.position;
    }

    private void Update()
    {
        transform.position = Vector3.Lerp(transform.position, target.position, Mathf.Clamp01(Time.deltaTime * followSpeed));
    }
}
