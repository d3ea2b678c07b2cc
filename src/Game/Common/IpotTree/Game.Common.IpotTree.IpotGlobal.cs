/*
 * Integer constants shared by the IpotTree code; because they are const, their values are compiled
 * into each caller.
 */
using UnityEngine;
namespace Game.Common.IpotTree;

public class IpotGlobal
{
	public const int SpaceExpandStep = 8;

	public const int PointLeafYAdjustValueInJX1 = 6;

	public const int FSizeInJX1 = 7;

	public const int WidthExpandInJX1 = 13;

	public const int HeightUpExpandInJX1 = 3;

	public const int HeightDownExpandInJX1 = 128;
}
