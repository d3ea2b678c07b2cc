/*
 * Serializable region entry that pairs integer X and Y with one BuildinObjDataR.
 */
using Game.Common.IpotTree;
using UnityEngine;
namespace Game.Common;

[System.Serializable]
public class RegionDataR
{
	public int X;
	public int Y;
	public BuildinObjDataR ObjData;
}
