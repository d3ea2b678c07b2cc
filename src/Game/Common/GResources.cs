using UnityEngine;

namespace Game.Common;

/// <summary>
/// The map's shared pictures by id.
/// </summary>
public static class GResources
{
	public static Sprite GetSprite(int id)
	{
		return Resources.Load<Sprite>("Map/Sprite/" + id);
	}
}
