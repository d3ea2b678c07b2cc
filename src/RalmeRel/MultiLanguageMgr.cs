/*
 * The first lookup loads the whole table into a static dictionary, and later calls only read from
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RalmeRel
{
	/// <summary>The passport windows' strings, by id, from Resources/Passport/MultiLanguage.txt (id, a tab, the text; {0}.. for values).</summary>
	public static class MultiLanguageMgr
	{
		static Dictionary<string, string> s_Strings;

		public static string GetString(string key)
		{
			if (s_Strings == null)
			{
				s_Strings = new Dictionary<string, string>();
				TextAsset asset = Resources.Load<TextAsset>("Passport/MultiLanguage");
				// A missing asset leaves the table empty, so GetString gives null and
				// GetUGUIString shows the id itself (id 1203 shows "1203").
				if (asset != null)
					foreach (string line in asset.text.Split('\n'))
					{
						int tab = line.IndexOf('\t');
						// Lines with no tab, or with an empty id before the tab, are skipped. A
						// repeated id keeps the text of the last such line.
						if (tab > 0)
							s_Strings[line.Substring(0, tab)] = line.Substring(tab + 1).TrimEnd('\r');
					}
			}
			string text;
			return s_Strings.TryGetValue(key, out text) ? text : null;
		}

		public static string GetUGUIString(int id)
		{
			return GetString(id.ToString()) ?? id.ToString();
		}

		public static string GetUGUIString(int id, List<string> values)
		{
			// The values fill {0}, {1} and so on, in list order.
			return string.Format(GetUGUIString(id), values.ToArray());
		}
	}
}
