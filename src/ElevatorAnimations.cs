/*
 * Registers start and finish events on the elevator's up and down clips and relays each one to the
 * linked Elevator, which updates its state. The Elevator field must be set before any of these
 * events fire.
 */
using UnityEngine;

public class ElevatorAnimations : AnimationHandler 
{
	public const string CLIP_WINDA_W_GORE = "Winda_w_gore";
	public const string CLIP_WINDA_W_DOL = "Winda_w_dol";

    public Elevator Elevator;
    #region Unity Interface
	public override void Awake () 
    {
		base.Awake();

        BuildOnStartedEvent(CLIP_WINDA_W_GORE,"OnUpStarted",0.0f);
		BuildOnFinishedEvent(CLIP_WINDA_W_GORE,"OnUpFinished",1.0f);

        BuildOnStartedEvent(CLIP_WINDA_W_DOL,"OnDownStarted",0.0f);
        BuildOnFinishedEvent(CLIP_WINDA_W_DOL,"OnDownFinished",1.0f);
	}
    #endregion

    #region For Animation Events
    public void OnUpStarted()
    {
        Elevator.OnUpStarted();
    }

    public void OnUpFinished()
    {
        Elevator.OnUpFinished();
    }

    public void OnDownStarted()
    {
        Elevator.OnDownStarted();
    }

    public void OnDownFinished()
    {
        Elevator.OnDownFinished();
    }
    #endregion
}
