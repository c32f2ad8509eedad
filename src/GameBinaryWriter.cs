using System.IO;
using UnityEngine;

/// <summary>
/// Writes save and game data in the layout GameBinaryReader reads.
/// </summary>
public class GameBinaryWriter : BinaryWriter
{
    public GameBinaryWriter(Stream output) : base(output)
    {
    }
}
