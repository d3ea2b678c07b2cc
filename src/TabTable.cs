using System.Collections.Generic;
using UnityEngine;

namespace Config
{
	/// <summary>
	/// A tab-separated table under Resources: a header line, then one row a line.
	/// </summary>
	public static class TabTable
	{
		public static List<string[]> Load(string szPath)
		{
			List<string[]> rows = new List<string[]>();
			TextAsset text = Resources.Load<TextAsset>(szPath);
			if (text == null)
			{
				return rows;
			}
			string[] lines = text.text.Replace("\r", "").Split('\n');
			for (int i = 1; i < lines.Length; i++)
			{
				if (lines[i].Length > 0)
				{
					rows.Add(lines[i].Split('\t'));
				}
			}
			return rows;
		}
	}
}
