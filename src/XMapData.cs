using System.Collections.Generic;

/// <summary>
/// The map definitions by template id.
/// </summary>
public class XMapData
{
	public static readonly XMapData Instance = new XMapData();

	private readonly Dictionary<int, MapDef> m_Maps = new Dictionary<int, MapDef>();

	/// <summary>
	/// Null for an id with no definition.
	/// </summary>
	public object Get(int nID)
	{
		MapDef def;
		return m_Maps.TryGetValue(nID, out def) ? def : null;
	}
}
