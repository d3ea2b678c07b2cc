/*
 * Serializable region holding a version, a position, a Reserved integer, and separate lists of
 * normal and dynamic obstacle cells.
 */
using System.Collections.Generic;
using Game.Common;
namespace Game.Common;
[System.Serializable]

public class XJRegionDataR
{
	public int Version;
	public int RegionX;
	public int RegionY;
	public int Reserved;
	public List<XJRegionNormalObstacle> NormalCellList;
	public List<XJRegionDynamicObstacle> DynamicCellList;
}
