/*
 * Stretches a RectTransform over the screen but keeps the sides its layout names inside the safe
 * area. It does this at Awake and again each time QualityModule reports an orientation change. The
 * safe area in pixels is turned into 0 to 1 anchors by dividing by the screen size.
 */
using UnityEngine;
using UnityEngine.UI;

public class SafeAreaElement : MonoBehaviour
{
	private void Awake()
	{
		element = GetComponent<RectTransform>();
		QualityModule.onDeviceOrientationChange.AddListener(OnDeviceOrientationChange);
		OnDeviceOrientationChange();
	}

	private void OnDestroy()
	{
		// Removing the listener stops the static event from calling this destroyed element.
		QualityModule.onDeviceOrientationChange.RemoveListener(OnDeviceOrientationChange);
	}

	private void OnDeviceOrientationChange()
	{
		Rect area = SafeAreaUtils.GetByScreen();
		// For example, a safe area with xMin 120 on a screen 2400 pixels wide gives an anchor x of
		// 0.05.
		OnSafeAreaChanged(new Vector2(area.xMin / Screen.width, area.yMin / Screen.height), new Vector2(area.xMax / Screen.width, area.yMax / Screen.height));
	}

	/// <summary>
	/// Stretches the element over the screen, with the sides its layout names kept inside the safe area.
	/// </summary>
	public void OnSafeAreaChanged(Vector2 anchorMin, Vector2 anchorMax)
	{
		// The none layout, and any value not listed here, leaves the anchors as they are.
		switch (layout)
		{
			case LayoutType.left:
				SetAnchor(new Vector2(anchorMin.x, 0f), Vector2.one);
				break;
			case LayoutType.topLeft:
				SetAnchor(new Vector2(anchorMin.x, 0f), new Vector2(1f, anchorMax.y));
				break;
			case LayoutType.right:
				SetAnchor(Vector2.zero, new Vector2(anchorMax.x, 1f));
				break;
		}
	}

	private void SetAnchor(Vector2 anchorMin, Vector2 anchorMax)
	{
		// A direct call to OnSafeAreaChanged can arrive before Awake has set element.
		if (element == null)
			return;
		element.anchorMin = anchorMin;
		element.anchorMax = anchorMax;
	}

	private RectTransform element;

	[SerializeField]
	private SafeAreaElement.LayoutType layout = SafeAreaElement.LayoutType.right;

	public enum LayoutType
	{
		none,
		left,
		topLeft,
		right
	}
}
