/// <summary>
/// Signature for a loader returning a Unity object for a path and type.
/// </summary>
public delegate UnityEngine.Object LoadAssetDelegate(string path, System.Type type);
