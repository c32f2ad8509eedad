using UnityEngine;

/// <summary>
/// A character of a room. The scene calls OnInitialize once, then OnBeforeEnter and OnEnter. Write and Read
/// save its state; subclasses append their fields after the base ones, in the same order in both.
/// </summary>
public class AdventureNPC : MonoBehaviour
{
    public NPCIdleBehaviour idleBehaviour;

    private NPCHeadController lookAtCtrl;
    private bool visible = true;
    private bool objectEnabled = true;

    /// <summary>
    /// The active head look-at controller; setting another one turns the previous one off.
    /// </summary>
    public NPCHeadController LookAtCtrl
    {
        get { return lookAtCtrl; }
        set
        {
            if (lookAtCtrl != null && lookAtCtrl != value)
                lookAtCtrl.enabled = false;
            lookAtCtrl = value;
            if (lookAtCtrl != null)
                lookAtCtrl.enabled = true;
        }
    }

    /// <summary>
    /// The controller that walks this NPC, or null for NPCs that do not walk.
    /// </summary>
    public NPCController NPCController
    {
        get { return GetComponent<NPCController>(); }
    }

    /// <summary>
    /// Current uniform scale.
    /// </summary>
    public float Scale
    {
        get { return transform.localScale.x; }
    }

    /// <summary>
    /// Current up normal, the one her controller aligns her to.
    /// </summary>
    public Vector3 Normal
    {
        get { return transform.up; }
    }

    protected virtual void Awake()
    {
        lookAtCtrl = GetComponent<NPCHeadController>();
    }

    public virtual void OnInitialize()
    {
    }

    public virtual int OnBeforeEnter(bool play)
    {
        return -1;
    }

    public virtual int OnEnter(bool play)
    {
        return -1;
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Base block: visible, then object enabled.
    /// </summary>
    public virtual void Write(GameBinaryWriter writer)
    {
        writer.Write(visible);
        writer.Write(objectEnabled);
    }

    public virtual void Read(GameBinaryReader reader)
    {
        SetVisible(reader.ReadBoolean());
        SetObjectEnabled(reader.ReadBoolean());
    }

    /// <summary>
    /// Shows or hides the renderers only; the NPC keeps updating while hidden.
    /// </summary>
    public void SetVisible(bool visible)
    {
        this.visible = visible;
        foreach (Renderer r in GetComponentsInChildren<Renderer>())
            r.enabled = visible;
    }

    /// <summary>
    /// Switches the NPC's colliders, for interaction and collision; the NPC keeps updating.
    /// </summary>
    public void SetObjectEnabled(bool enabled)
    {
        objectEnabled = enabled;
        foreach (Collider c in GetComponentsInChildren<Collider>())
            c.enabled = enabled;
    }
}
