using System;
using UnityEngine;

/// <summary>
/// Delegate event for handling steering start with clicked button.
/// </summary>
/// <param name="button">Clicked button.</param>
public delegate void OnButtonBegin(ButtonBase button);

/// <summary>
/// Delegate event for handling button click.
/// </summary>
/// <param name="inputPhase">Current input phase.</param>
/// <param name="button">Clicked button.</param>
public delegate void OnButtonClick(InputPhase inputPhase, ButtonBase button);

/// <summary>
/// Delegate event for handling steering drag with clicked button.
/// </summary>
/// <param name="position">Position where button was clicked.</param>
/// <param name="button">Clicked button.</param>
public delegate void OnButtonDrag(Vector3 position, ButtonBase button);
