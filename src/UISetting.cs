using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// LuaCallCSharp makes XLua generate bindings so Lua scripts can call these static members.
/// </summary>
[LuaCallCSharp]
public class UISetting
{
	public static void Init()
	{
	}

	public static void LoadUISetting()
	{
	}

	public static int GetUISortingOrder(string UIName)
	{
		return default(int);
	}

	public static bool IsAffectedBySystemBack(string UIName)
	{
		return default(bool);
	}

	public static bool ContainsKey(string UIName)
	{
		return default(bool);
	}

	public static LuaTable GetPreloadTable()
	{
		return null;
	}

	public static void GotoOutgameWeb(string szUrl)
	{
	}

	/// <summary>
	/// Keyed by the same screen-name string the lookups above take.
	/// </summary>
	private static Dictionary<string, UISortingsOrderTemplate> m_UISortingOrderInfo;
	/// <summary>
	/// Public and static, so every caller sees one shared value.
	/// </summary>
	public static int m_UndefineCode;
	public static HashSet<string> m_preloadTable;
}
