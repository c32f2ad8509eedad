/*
 * Base for the clock scene's ants. It holds the ant type, the current and previous state, the
 * carried cork and needle objects and the mesh animations. Write saves the two states before the
 * mesh animation data, and Read restores them in the same order.
 */
using UnityEngine;

public class ZegarAnt : AdventureNPC
{
    protected LockingAntState CurrentState;
    protected LockingAntState PreviousState;
    protected AntType m_Type;
    public GameObject CorkAtAnt;
    public GameObject StalkAtAnt;
    public AntMeshAnimations MeshAnimations;
    public ZegarScene Scene;

    protected ZegarAnt(AntType _type)
    {
        m_Type = _type;
    }

    public AntType Type
    {
        get
        {
            return m_Type;
        }
    }

    public LockingAntState AntState
    {
        get
        {
            return CurrentState;
        }
        set
        {
            CurrentState = value;
            // Every assignment through the property calls OnAntStateChanged; Read writes the
            // fields directly, so loading does not fire it.
            OnAntStateChanged();
        }
    }

    public LockingAntState PreviousAntState
    {
        get
        {
            return PreviousState;
        }
    }

    public override int OnEnter(bool play)
    {
        int ret = base.OnEnter(play);
        // Both carried objects are hidden here; subclasses show the one they carry after calling
        // this, as WorkingAntNPC.OnEnter does.
        CorkAtAnt.SetActive(false);
        StalkAtAnt.SetActive(false);
        MeshAnimations.OnInitialize();
        return ret;
    }

    public virtual void OnAnnoyedClipFinished()
    {       
    }

    public virtual void OnRotationClipFinished()
    {

    }

    public virtual void OnPlayAnnoyedClip()
    {
        // The state is saved before it is overwritten, so PreviousAntState holds what the ant was
        // doing before it became annoyed.
        PreviousState = AntState;
        AntState = LockingAntState.ANNOYED;        
    }

    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);

        writer.Write((int)AntState);
        writer.Write((int)PreviousState);

        MeshAnimations.Write(writer);
    }

    public override void Read(GameBinaryReader reader)
    {
        base.Read(reader);
        CurrentState = (LockingAntState)reader.ReadInt32();
        PreviousState = (LockingAntState)reader.ReadInt32();

        MeshAnimations.Read(reader);
    }

    

    public virtual void OnAntStateChanged()
    {
        
    }
}
