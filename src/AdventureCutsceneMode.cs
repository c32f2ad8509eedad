public enum AdventureCutsceneMode
{
    /// <summary>
    /// Moments a cutscene can be tied to; TotalTypes equals the seven modes before it.
    /// </summary>
    OnPreload,
    OnEnter,
    OnClick,
    OnUse,
    OnEnterArea,
    OnLeaveArea,
    Utility,
    TotalTypes,
}
