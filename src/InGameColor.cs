using UnityEngine;

/// <summary>
/// The game's text colours by colour id (the ids the core sends for names and titles).
/// </summary>
public static class InGameColor
{
	public static Color GetColor(int nColorID)
	{
		Color color;
		return NpcManager.ColorId2Color.TryGetValue(nColorID, out color) ? color : Color.white;
	}
}
