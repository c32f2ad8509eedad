/*
 * Bit flags for property keyframes; Default is 0, others 1 and 2.
 */
using System;

[Flags]
public enum PropertyKeyFrameFlags
{
    Default,
    RescanOnStart,
    ValueStartFromProperty,
}
