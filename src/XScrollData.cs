using System.Collections.Generic;

/// <summary>
/// The scroll settings of map sprite layers by sprite name; null until a map's scroll data is read.
/// </summary>
public class XScrollData
{
	public static XScrollData Instance;

	private readonly Dictionary<string, object> m_Data = new Dictionary<string, object>();

	public object Get(string szName)
	{
		object data;
		return m_Data.TryGetValue(szName, out data) ? data : null;
	}
}
