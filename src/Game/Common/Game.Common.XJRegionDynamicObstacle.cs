/*
 * Obstacle cell with byte coordinates from 0 to 255, two ushort layers and two group indices.
 */
using Game.Common;
namespace Game.Common;
[System.Serializable]

public class XJRegionDynamicObstacle
{
	public byte CellX;
	public byte CellY;
	public ushort HighLayer;
	public ushort LowLayer;
	public ushort GroupIndex1;
	public ushort GroupIndex2;
}
