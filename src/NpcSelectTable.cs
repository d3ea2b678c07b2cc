/*
 * Loads NPC selection templates once from a tab table and returns one by index, or null when the
 * index is not listed.
 */
using System.Collections.Generic;

namespace Config
{
	/// <summary>
	/// The selection styles (Setting/NpcSelect) by index.
	/// </summary>
	public static class NpcSelectTable
	{
		private static Dictionary<int, NpcSelectTemplate> s_Templates;

		public static NpcSelectTemplate GetByIndex(int nIndex)
		{
			if (s_Templates == null)
			{
				s_Templates = new Dictionary<int, NpcSelectTemplate>();
				foreach (string[] row in TabTable.Load("Setting/NpcSelect"))
				{
					NpcSelectTemplate t = new NpcSelectTemplate();
					// Column 0 is the index, column 1 the effect text, and columns 2 and 3 the
					// integer color and me color.
					t.Effect = row[1];
					t.Color = int.Parse(row[2]);
					t.MeColor = int.Parse(row[3]);
					s_Templates[int.Parse(row[0])] = t;
				}
			}
			s_Templates.TryGetValue(nIndex, out NpcSelectTemplate template);
			return template;
		}
	}
}
