using System.Collections.Generic;
using UnityEngine;

namespace Game.Common;

/// <summary>
/// Paints map objects. Nothing is drawn headless, so it records each paint, in order.
/// </summary>
public static class RenderManager
{
	public static readonly List<(int x, int y, Sprite sprite)> Painted = new List<(int x, int y, Sprite sprite)>();

	public static void PaintAnObject(int x, int y, Sprite sprite, Color color, GameRect rect, BuildinObj.PaintType paintType)
	{
		Painted.Add((x, y, sprite));
	}

	public static void PaintAnObject(int x, int y, GameLogicPoint offset, float angle, Sprite sprite, Color color, GameRect rect, BuildinObj.PaintType paintType)
	{
		Painted.Add((x, y, sprite));
	}
}
