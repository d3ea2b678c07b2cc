using Game.Common.IpotTree;

namespace Game.Common;

/// <summary>
/// An element shown on the map: a runtime object of the draw-order tree, with its picture's offset
/// from its position.
/// </summary>
public class ObjElem : IpotRuntimeObj
{
	public int sprex;
	public int sprey;
}
