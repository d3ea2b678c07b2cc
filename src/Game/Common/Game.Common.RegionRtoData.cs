/*
 * Struct holding three IpotBuildinObj lists; copying the struct copies the list references, so the
 * copies share the same lists.
 */
using System.Collections.Generic;
using Game.Common;
using Game.Common.IpotTree;
namespace Game.Common;

public struct RegionRtoData
{
	public List<IpotBuildinObj> PointLeafList;
	public List<IpotBuildinObj> LineLeafList;
	public List<IpotBuildinObj> TreeLeafList;
}
