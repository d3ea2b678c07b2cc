namespace Game.Common;

/// <summary>
/// A rectangle in map logic coordinates, top above bottom (y grows downward).
/// </summary>
public struct GameRect
{
	public int left;
	public int top;
	public int right;
	public int bottom;

	public GameRect(int left, int top, int right, int bottom)
	{
		this.left = left;
		this.top = top;
		this.right = right;
		this.bottom = bottom;
	}
}
