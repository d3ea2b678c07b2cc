using UnityEngine;

/// <summary>
/// GenFlag.No tells XLua to reach this class by reflection instead of generated wrappers.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class SafeAreaUtils
{
	/// <summary>
	/// The screen's safe area in pixels, kept inside the anchors the device table gave QualityModule.
	/// </summary>
	public static Rect GetByScreen()
	{
		Rect area = Screen.safeArea;
		float xMin = Mathf.Max(area.xMin, QualityModule._SafeAreaAnchorMin.x * Screen.width);
		float yMin = Mathf.Max(area.yMin, QualityModule._SafeAreaAnchorMin.y * Screen.height);
		float xMax = Mathf.Min(area.xMax, QualityModule._SafeAreaAnchorMax.x * Screen.width);
		float yMax = Mathf.Min(area.yMax, QualityModule._SafeAreaAnchorMax.y * Screen.height);
		return new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
	}

	/// <summary>
	/// The safe area in pixels from the device table's anchors alone, for iOS models the table lists.
	/// </summary>
	public static Rect GetForIOS()
	{
		Vector2 min = QualityModule._SafeAreaAnchorMin;
		Vector2 max = QualityModule._SafeAreaAnchorMax;
		return new Rect(min.x * Screen.width, min.y * Screen.height, (max.x - min.x) * Screen.width, (max.y - min.y) * Screen.height);
	}
}
