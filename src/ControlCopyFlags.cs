public enum ControlCopyFlags
{
    /// <summary>
    /// Bit values choosing what to copy; All is 65535, every low 16 bits.
    /// </summary>
    Appearance = 1,
    Sound = 2,
    Text = 4,
    Data = 8,
    State = 16,
    Transitions = 32,
    Invocation = 64,
    Settings = 128,
    DragDrop = 256,
    All = 65535,
}
