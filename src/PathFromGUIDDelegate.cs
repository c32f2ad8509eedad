/// <summary>
/// Delegate type for a method that maps one string to another.
/// </summary>
public delegate string PathFromGUIDDelegate(string path);
