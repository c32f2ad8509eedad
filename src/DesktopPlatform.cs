using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Desktop platform: save files in a folder on disk, links opened through the engine.
/// </summary>
public class DesktopPlatform : Platform
{
    /// <summary>
    /// Folder of the save files, set by the host. When empty, the GAME_SAVE_DIR environment
    /// variable names it, else a folder in the user's local application data.
    /// </summary>
    public static string SaveFolder { get; set; }

    public override void OpenURL(string url)
    {
        Application.OpenURL(url);
    }

    /// <summary>
    /// The desktop keeps one file per slot; flag does not change it.
    /// </summary>
    public override string GetSaveGameFilePath(int slotIndex, bool flag)
    {
        return Path.Combine(GetSaveFolder(), string.Format("save{0}.dat", slotIndex));
    }

    public override bool IsFileExists(string path)
    {
        return File.Exists(path);
    }

    public override void ReadFile(string path, out byte[] data)
    {
        data = File.ReadAllBytes(path);
    }

    public override void DeleteFile(string path)
    {
        File.Delete(path);
    }

    private static string GetSaveFolder()
    {
        if (!string.IsNullOrEmpty(SaveFolder))
        {
            return SaveFolder;
        }
        string folder = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
        if (!string.IsNullOrEmpty(folder))
        {
            return folder;
        }
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AdventureGame", "Saves");
    }
}
