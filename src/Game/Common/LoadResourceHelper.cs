using System.Collections.Generic;

namespace Game.Common;

/// <summary>
/// Queues the map's static scenery for preloading.
/// </summary>
public class LoadResourceHelper
{
	public List<BuildinObj> MapStaticElemLoadList = new List<BuildinObj>();

	/// <summary>
	/// Copies the objects into the queue, so the caller may empty its list afterwards.
	/// </summary>
	public void AddMapStaticElemLoadList(List<BuildinObj> objs)
	{
		if (objs != null)
		{
			MapStaticElemLoadList.AddRange(objs);
		}
	}
}
