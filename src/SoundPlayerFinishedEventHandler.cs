/*
 * A delegate type for handlers that receive the SoundPlayer passed as source.
 */
using UnityEngine;

public delegate void SoundPlayerFinishedEventHandler(SoundPlayer source);
