/*
 * Maps weapon feature resource ids to weapon types, read once from a tab table.
 */
using System.Collections.Generic;

namespace Config
{
	/// <summary>
	/// Weapon types of weapon feature resources (Setting/NpcFeatureType); 0 when not listed.
	/// </summary>
	public class NpcFeatureTypeResetTable
	{
		public static readonly NpcFeatureTypeResetTable Instance = new NpcFeatureTypeResetTable();

		private Dictionary<int, int> m_WeaponTypes;

		public int GetWeaponTypeByResID(int nResID)
		{
			if (m_WeaponTypes == null)
			{
				// The table is built on the first call. Column 0 is the resource id and column 1
				// the type; a later row with the same id overwrites an earlier one.
				m_WeaponTypes = new Dictionary<int, int>();
				foreach (string[] row in TabTable.Load("Setting/NpcFeatureType"))
				{
					// A cell that is not an integer throws FormatException out of the call.
					m_WeaponTypes[int.Parse(row[0])] = int.Parse(row[1]);
				}
			}
			m_WeaponTypes.TryGetValue(nResID, out int nType);
			return nType;
		}
	}
}
