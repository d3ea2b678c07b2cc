using System.Collections.Generic;
using Game.Common;

namespace GameManager;

/// <summary>
/// The map's runtime objects in paint lists: roles, and the titles over their heads.
/// </summary>
public class MapManager
{
	public List<ObjElem> RenderObjects = new List<ObjElem>();
	public List<ObjElem> RenderObjectHeads = new List<ObjElem>();
}
