/*
 * Implementers return a UnityEngine.Object for a given path and a requested asset Type.
 */
using System;
using UnityEngine;
namespace I2.Loc;

public interface IResourceManager_Bundles
{
	UnityEngine.Object LoadFromBundle(string path, Type assetType);
}
