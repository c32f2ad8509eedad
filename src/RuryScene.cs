using UnityEngine;

public class RuryScene : AdventureScene
{
  public ControllerRury controller;
  public SwietlikTheFollower follower;
  #region Cutscene


  /// <summary>
  /// Clicks are forwarded only when ControllerRury.CanMove allows them; otherwise the ladder or
  /// rope logic has already handled the click.
  /// </summary>
  protected override void OnSurfaceInput(InputPhase inputPhase, BroadcastCollider broadcastCollider)
  {
    if (inputPhase == InputPhase.Began)
    {
      if (CurrentHero!=null && CurrentHero.NPCController!=null && CanPlayCutscene)
      { if (controller.CanMove(TraceCollider.Instance.Hit.collider))
        { // to nie powinno tu byc ale inaczej tego nie naprawie
            // Any running cutscene is stopped before the new walk, so the click takes over from
            // it.
            cutsceneScript.StopCutscene();
             
            CurrentHero.NPCController.OnNavMeshClicked(TraceCollider.Instance.Hit.point);
        }}
    }
  }

  protected override void OnSurfaceUnderInput(InputPhase inputPhase, BroadcastCollider broadcastCollider)
  {
    if (inputPhase == InputPhase.Began)
    {
      if (CurrentHero != null && CurrentHero.NPCController != null && CanPlayCutscene)
      { if (controller.CanMove(TraceCollider.Instance.Hit.collider))
          {  // to nie powinno tu byc ale inaczej tego nie naprawie
            cutsceneScript.StopCutscene();
            CurrentHero.NPCController.OnUnderClicked(TraceCollider.Instance.Hit.point);
        }}
    }
  }

    public override void Start()
    {
        base.Start();
        // Her ledge is the one she last landed on.
        controller.Initialize(AdventureManager.Instance.GetVariable(30406), controller.ladderPosition);
        follower.SetOnTarget();
    }
    #endregion
}
