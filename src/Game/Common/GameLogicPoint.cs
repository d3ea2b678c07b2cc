namespace Game.Common;

/// <summary>
/// A point in map logic coordinates (or a region index).
/// </summary>
public struct GameLogicPoint
{
	public int x;
	public int y;

	public GameLogicPoint(int x, int y)
	{
		this.x = x;
		this.y = y;
	}
}
