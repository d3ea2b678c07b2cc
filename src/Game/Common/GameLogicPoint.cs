namespace Game.Common;

/// <summary>
/// A point in the game's logic units (or a region index). X and Y name the same fields for the
/// callers that use them.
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

	public int X { get { return x; } }
	public int Y { get { return y; } }
}
