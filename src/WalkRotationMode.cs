/*
 * Byte-sized rotation modes from 0 to 3, where None is the default value.
 */
using UnityEngine;

public enum WalkRotationMode : byte
{
    None,        
    Quaternion, 
    ToObject,  
    ToGameObject
}
