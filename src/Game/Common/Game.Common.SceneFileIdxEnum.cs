/*
 * Region element file indices run from 0 to 5, and eRegionElemFileCount, 6, is their count.
 */
namespace Game.Common;

public enum SceneFileIdxEnum
{
	eRegionObstacleFileIdx = 0,
	eRegionTrapFileIdx = 1,
	eRegionNpcFileIdx = 2,
	eRegionObjFileIdx = 3,
	eRegionGroundFileIdx = 4,
	eRegionBuildinObjFileIdx = 5,
	eRegionElemFileCount = 6
}
