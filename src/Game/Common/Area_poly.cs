using System.Collections.Generic;

namespace Game.Common;

/// <summary>
/// A polygon zone sampled as an edge: Xs[k] is the edge's x at row Ys[k] (rows run downward, so Ys
/// fall), with per-sample fixes used when a tree's shadow is cut against it.
/// </summary>
public class Area_poly : Area
{
	public bool IsTree;
	public bool CutTree;
	public List<Area> AreaPolys = new List<Area>();
	public int yNum;
	public float[] Xs;
	public float[] Ys;
	public bool[] LineLimit;
	public float[] YFix;
	public float[] XLeftFix;
	public float[] XRightFix;
	public float TreeFix;

	/// <summary>
	/// 0 when the point's row lies within the sampled rows, with side 1 left of the edge and 2 right
	/// of it; -1 (side 0) when the row is outside.
	/// </summary>
	public int IsInArea(GameLogicPoint point, out int side)
	{
		for (int k = 1; k < yNum; k++)
		{
			float y0 = Ys[k - 1];
			float y1 = Ys[k];
			if ((point.y <= y0 && point.y >= y1) || (point.y >= y0 && point.y <= y1))
			{
				float x = y0 == y1 ? Xs[k - 1] : Xs[k - 1] + (Xs[k] - Xs[k - 1]) * (point.y - y0) / (y1 - y0);
				side = point.x < x ? 1 : 2;
				return 0;
			}
		}
		side = 0;
		return -1;
	}
}
