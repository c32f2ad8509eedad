public enum AdvenutreItemInputHintType
{
    /// <summary>
    /// Input gestures a hint can ask for: None, Drag or Swipe, from 0.
    /// </summary>
    None,
    Drag,
    Swipe,
}
