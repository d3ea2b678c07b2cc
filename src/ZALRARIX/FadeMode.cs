/*
 * Enumerates four fade directions: horizontal, vertical and the two diagonals.
 */
using System;
using ZALRARIX;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ZALRARIX
{
	public enum FadeMode
	{
		LeftTORight = 0,
		UpToDown = 1,
		LeftUpTORightDown = 2,
		LeftDownTORightUp = 3
	}
}
