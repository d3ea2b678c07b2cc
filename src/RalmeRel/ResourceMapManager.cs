/*
 * Loads a named Sprite synchronously through ResMgr, passing "passport" as the first argument and
 * null as the last.
 */
using UnityEngine;

namespace RalmeRel
{
	public static class ResourceMapManager
	{
		public static Sprite GetSprite(string name)
		{
			return ResMgr.GetInstance().LoadSync<Sprite>("passport", name, null);
		}
	}
}
