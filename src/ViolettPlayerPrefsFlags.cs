/*
 * Bit flags 1, 2 and 4; no member names the empty value 0.
 */
using UnityEngine;

[System.Flags]
public enum ViolettPlayerPrefsFlags
{
    LanguageForced = 1<<0,
    AllowHelpHints = 1<<1,
    LowestQuality = 1<<2,
}
