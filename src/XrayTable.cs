using System.Collections.Generic;

/// <summary>
/// The x-ray groups by name; the ground group is the one the x-ray effect shows characters through.
/// </summary>
public static class XrayTable
{
	private static readonly List<string> s_Groups = new List<string>();

	public static int InActiveLayer;

	/// <summary>
	/// A name gets the next id the first time it is asked for.
	/// </summary>
	public static int GetXrayGroupID(string szName)
	{
		int id = s_Groups.IndexOf(szName);
		if (id < 0)
		{
			s_Groups.Add(szName);
			id = s_Groups.Count - 1;
		}
		return id;
	}

	public static void SetGroundGroupID(int nGroupID)
	{
		InActiveLayer = nGroupID;
	}
}
