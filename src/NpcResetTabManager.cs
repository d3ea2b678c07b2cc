/*
 * Loads the NPC resource templates from a tab table once and serves them by resource id, or null
 * for an id that is not listed.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Config
{
	/// <summary>
	/// The NPC templates (Setting/NpcRes) by resource id.
	/// </summary>
	public class NpcResetTabManager
	{
		public static readonly NpcResetTabManager Instance = new NpcResetTabManager();

		private Dictionary<int, NpcResTemplate> m_Templates;

		public NpcResTemplate GetNpcResTemplate(int nResID)
		{
			if (m_Templates == null)
			{
				m_Templates = new Dictionary<int, NpcResTemplate>();
				foreach (string[] row in TabTable.Load("Setting/NpcRes"))
				{
					NpcResTemplate t = new NpcResTemplate();
					t.ResID = int.Parse(row[0]);
					// A toggle is true only for the exact text "1". Heights are parsed with the
					// invariant culture, so "1.5" reads as 1.5 whatever the device's locale.
					t.RideToggle = row[1] == "1";
					t.RideHeight = float.Parse(row[2], CultureInfo.InvariantCulture);
					t.MantleToggle = row[3] == "1";
					t.MantleHeight = float.Parse(row[4], CultureInfo.InvariantCulture);
					t.SitToggle = row[5] == "1";
					t.SitHeight = float.Parse(row[6], CultureInfo.InvariantCulture);
					t.JoyconPlayer = row[7] == "1";
					m_Templates[t.ResID] = t;
				}
			}
			m_Templates.TryGetValue(nResID, out NpcResTemplate template);
			return template;
		}
	}
}
