using UnityEngine;

/// <summary>
/// The game's text colours by colour id (the ids the core and the scripts send for names and
/// titles); an unknown id is white.
/// </summary>
public static class InGameColor
{
	private static readonly Color[] s_Colors =
	{
		Color.white,                        // 0 white
		new Color(1f, 1f, 1f, 1f),          // 1 white
		new Color(1f, 0f, 0f, 1f),          // 2 red
		new Color(0f, 1f, 0f, 1f),          // 3 green
		new Color(0.2f, 0.6f, 1f, 1f),      // 4 blue
		new Color(0.7f, 0.3f, 1f, 1f),      // 5 purple
		new Color(1f, 0.6f, 0f, 1f),        // 6 orange
		new Color(1f, 0.85f, 0f, 1f),       // 7 gold
		new Color(0f, 0f, 0f, 1f),          // 8 black
		new Color(0.6f, 0.6f, 0.6f, 1f),    // 9 grey
	};

	public static Color GetColor(int nColorID)
	{
		return nColorID >= 0 && nColorID < s_Colors.Length ? s_Colors[nColorID] : Color.white;
	}
}
