using System.IO;
using UnityEngine;

/// <summary>
/// Reads save and game data written by GameBinaryWriter (little-endian, bool as one byte, strings
/// length-prefixed UTF-8).
/// </summary>
public class GameBinaryReader : BinaryReader
{
    /// <summary>
    /// Version of the data being read, set from the header so readers can branch on it.
    /// </summary>
    public int Version { get; set; }

    public GameBinaryReader(Stream input) : base(input)
    {
    }
}
