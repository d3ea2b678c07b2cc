/*
 * Plain struct pairing two GameLogicPoint values, RegionXY and OffsetXY, which are copied together
 * on assignment.
 */
using Game.Common;
namespace Game.Common;

public struct ProcAreaInfo
{
	public GameLogicPoint RegionXY;
	public GameLogicPoint OffsetXY;
}
