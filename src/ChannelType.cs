/*
 * Serializable channel bit flags; None is its own bit, 16, not zero.
 */
using System;

[Serializable]
[Flags]
public enum ChannelType
{
    Scale = 1,
    Shade = 2,
    Normal = 4,
    Zoom = 8,
    None = 16,
}
