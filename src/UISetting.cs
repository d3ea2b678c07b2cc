/*
 * Loads a tab-separated per-UI table from a resource into a name-keyed dictionary and a set of
 * names to preload, then answers sorting-order, back-button and preload queries. Init must run
 * first, as it creates both collections. LoadUISetting clears and refills them, so calling it
 * again reloads the table.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp]
public class UISetting
{
	public static void Init()
	{
		m_UISortingOrderInfo = new Dictionary<string, UISortingsOrderTemplate>();
		m_preloadTable = new HashSet<string>();
		LoadUISetting();
	}

	public static void LoadUISetting()
	{
		m_UISortingOrderInfo.Clear();
		m_preloadTable.Clear();
		// A tab-separated table: a header line naming the template's fields, then one UI a line.
		TextAsset text = Resources.Load<TextAsset>("Setting/UISetting");
		if (text == null)
		{
			Debug.LogError("UISetting: Setting/UISetting is missing");
			return;
		}
		string[] lines = text.text.Replace("\r", "").Split('\n');
		string[] header = lines[0].Split('\t');
		for (int i = 1; i < lines.Length; i++)
		{
			if (lines[i].Length == 0)
				continue;
			string[] cells = lines[i].Split('\t');
			UISortingsOrderTemplate template = new UISortingsOrderTemplate();
			// Cells pair with header names by column. A header with no public field of that name
			// is skipped, and a short row leaves its remaining fields at their defaults.
			for (int c = 0; c < header.Length && c < cells.Length; c++)
			{
				System.Reflection.FieldInfo field = typeof(UISortingsOrderTemplate).GetField(header[c]);
				if (field == null)
					continue;
				// A bool cell counts as true only when it is exactly 1. Other types parse with the
				// invariant culture, so decimals read alike on every locale.
				if (field.FieldType == typeof(bool))
					field.SetValue(template, cells[c] == "1");
				else
					field.SetValue(template, System.Convert.ChangeType(cells[c], field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
			}
			// A repeated UI name replaces the earlier row, but a name the earlier row put in the
			// preload set stays there.
			m_UISortingOrderInfo[template.m_szUIName] = template;
			if (template.m_enablePreload)
				m_preloadTable.Add(template.m_szUIName);
		}
	}

	public static int GetUISortingOrder(string UIName)
	{
		UISortingsOrderTemplate template;
		return m_UISortingOrderInfo.TryGetValue(UIName, out template) ? template.m_nSortingOrder : m_UndefineCode;
	}

	public static bool IsAffectedBySystemBack(string UIName)
	{
		UISortingsOrderTemplate template;
		return m_UISortingOrderInfo.TryGetValue(UIName, out template) && template.m_isAffectedBySystemBack;
	}

	public static bool ContainsKey(string UIName)
	{
		return m_UISortingOrderInfo.ContainsKey(UIName);
	}

	public static LuaTable GetPreloadTable()
	{
		LuaTable table = LuaModule.luaEnv.NewTable();
		// Lua arrays start at 1.
		int i = 1;
		foreach (string name in m_preloadTable)
			table.Set(i++, name);
		return table;
	}

	public static void GotoOutgameWeb(string szUrl)
	{
		Application.OpenURL(szUrl);
	}

	private static Dictionary<string, UISortingsOrderTemplate> m_UISortingOrderInfo;
	public static int m_UndefineCode;
	public static HashSet<string> m_preloadTable;
}
