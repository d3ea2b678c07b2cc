/*
 * Obstacle cell with byte coordinates from 0 to 255 and ushort high and low layers.
 */
using Game.Common;
namespace Game.Common;
[System.Serializable]

public class XJRegionNormalObstacle
{
	public byte CellX;
	public byte CellY;
	public ushort HighLayer;
	public ushort LowLayer;
}
