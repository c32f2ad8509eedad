/// <summary>
/// Parameterless callback signature for the end of a clip sequence.
/// </summary>
public delegate void ClipSequenceFinishedHandler();
