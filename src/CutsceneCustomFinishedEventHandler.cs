/// <summary>
/// Callback signature receiving a Cutscene and an int custom event code.
/// </summary>
public delegate void CutsceneCustomFinishedEventHandler(Cutscene cut, int customEvent);
