using UnityEngine;

/// <summary>
/// Changes the render queue of the material of each renderer on this object and its children, e.g. to
/// draw a lifted piece over the scene.
/// </summary>
public class MaterialRenderQueue : MonoBehaviour
{
    public void ChangeRenderQueue(int queue)
    {
        foreach (Renderer item in base.GetComponentsInChildren<Renderer>())
        {
            item.material.renderQueue = queue;
        }
    }
}
