/// <summary>
/// Callback signature taking an int id and an untyped parameter object.
/// </summary>
public delegate void AnimateInvokeHandler(int id, object param);
