namespace Game.Common;

/// <summary>
/// A tree of the scenery: its size, the valid (opaque) part of its picture, its shadow and the
/// polygon its shadow is cut against.
/// </summary>
public class TreeElem : BuildinObj
{
	public GameLogicPoint Size;
	public int ValidLeftArea;
	public int ValidTopArea;
	public int ValidRightArea;
	public int ValidBottomArea;
	public ObjElem MapObjElem = new ObjElem();
	public float Angle;
	public float FakeWidth;
	public float NodicalProportion = 1f;
	public Area[,] Area = new Area[1, 1];
	public int RangeInArea_poly;

	/// <summary>
	/// Paints the tree's own picture at its position shifted by OffsetXY.
	/// </summary>
	public void PaintElem()
	{
		if (CurSprite != null)
		{
			RenderManager.PaintAnObject(GetPosX() + OffsetXY.x, GetPosY() + OffsetXY.y, CurSprite, GameDefine.GetColor(Color), new GameRect(), PaintType.Sprite);
		}
	}
}
