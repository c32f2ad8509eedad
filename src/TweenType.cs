/*
 * Three tween kinds, implicitly numbered 0, 1 and 2.
 */
using UnityEngine;

public enum TweenType
{
    TweenPosition,
    TweenRotation,
    TweenAlpha,
}
