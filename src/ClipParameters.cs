/*
 * Bit flags naming clip parameters, one bit each from 1 to 512, None 0, LastOne 1024.
 */
using System;

[Flags]
public enum ClipParameters
{
    None = 0,
    Start = 1,
    NormalizedStart = 2,
    Length = 4,
    NormalizedLength = 8,
    Speed = 16,
    WrapMode = 32,
    BlendMode = 64,
    PlayMode = 128,
    TransitionTime = 256,
    BlendWeight = 512,
    LastOne = 1024,
}
