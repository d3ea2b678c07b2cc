using UnityEngine;

/// <summary>
/// GenFlag.No tells XLua to reach this class by reflection instead of generated wrappers.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SafeAreaUtils
{
	public static Rect GetByScreen()
	{
		return default(Rect);
	}

	public static Rect GetForIOS()
	{
		return default(Rect);
	}
}
