using UnityEngine;

/// <summary>
/// Services of the device the game runs on: save files and the browser. Current is the platform of
/// this build.
/// </summary>
public abstract class Platform
{
    private static Platform current;

    /// <summary>
    /// Creates the platform once; the menu calls this on every load, later calls keep it.
    /// </summary>
    public static void Initialize()
    {
        if (current == null)
        {
            current = new DesktopPlatform();
        }
    }

    public static Platform Current
    {
        get
        {
            Initialize();
            return current;
        }
    }

    public abstract void OpenURL(string url);

    /// <summary>
    /// Path of the save file of a slot (0-9 saves, 10-29 checkpoints). The menu always passes false
    /// for flag.
    /// </summary>
    public abstract string GetSaveGameFilePath(int slotIndex, bool flag);

    public abstract bool IsFileExists(string path);

    /// <summary>
    /// Reads the whole file; throws when it cannot be read.
    /// </summary>
    public abstract void ReadFile(string path, out byte[] data);

    public abstract void DeleteFile(string path);
}
