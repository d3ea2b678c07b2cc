/*
 * Mutable integer x, y, z triple; a default instance is all zeros.
 */
using Game.Common;
namespace Game.Common;

public struct TriDimensionCoord
{
	public int x;
	public int y;
	public int z;
}
