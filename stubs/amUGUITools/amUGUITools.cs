// Stand-in for the amUGUITools UI helper (not served by NuGet): places a UI object under a parent by an anchor preset.
using UnityEngine;

public static class amUGUITools
{
	/// <summary>Parents go under parent and anchors it at the preset's corner, at position.xyz from it with the given size (position.w is not used here).</summary>
	public static void setRectTransform(GameObject go, GameObject parent, AnchorPreset preset, Vector4 position, Vector2 size)
	{
		go.transform.SetParent(parent.transform, false);
		RectTransform rect = go.GetComponent<RectTransform>();
		Vector2 corner = preset == AnchorPreset.TopRight ? new Vector2(1f, 1f) : new Vector2(0.5f, 0.5f);
		rect.anchorMin = corner;
		rect.anchorMax = corner;
		rect.pivot = corner;
		rect.anchoredPosition3D = new Vector3(position.x, position.y, position.z);
		rect.sizeDelta = size;
	}
}
