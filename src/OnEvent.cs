/// <summary>
/// Callback signature that receives only an integer event id.
/// </summary>
public delegate void OnEvent(int eventId);
