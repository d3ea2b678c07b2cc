using System.Collections.Generic;
using Config;

/// <summary>
/// The map definitions by template id (Setting/MapDef; the preload paths split by '|').
/// </summary>
public class XMapData
{
	public static readonly XMapData Instance = new XMapData();

	private readonly Dictionary<int, MapDef> m_Maps = new Dictionary<int, MapDef>();

	private XMapData()
	{
		foreach (string[] row in TabTable.Load("Setting/MapDef"))
		{
			MapDef def = new MapDef();
			def.preload = new List<string>(row[1].Split('|'));
			m_Maps[int.Parse(row[0])] = def;
		}
	}

	/// <summary>
	/// Null for an id with no definition.
	/// </summary>
	public object Get(int nID)
	{
		MapDef def;
		return m_Maps.TryGetValue(nID, out def) ? def : null;
	}
}
