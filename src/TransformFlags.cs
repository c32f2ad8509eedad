/*
 * Bit flags stored in a byte; for example, Position|Rotation equals 3.
 */
using UnityEngine;

[System.Flags]
public enum TransformFlags : byte
{
    Default       = 0,
    Position      = 1 << 0,
    Rotation      = 1 << 1,
    Scale         = 1 << 2,
    LocalSpace    = 1 << 3,
}
