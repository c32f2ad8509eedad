/*
 * Signature for a loader taking a path and a System.Type, returning a UnityEngine.Object.
 */
using System;
using UnityEngine;

public delegate UnityEngine.Object AssetLoaderDelegate(string path, Type type);
