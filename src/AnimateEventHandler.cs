/// <summary>
/// Callback signature that receives only an int id.
/// </summary>
public delegate void AnimateEventHandler(int id);
