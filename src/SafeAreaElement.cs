using UnityEngine;
using UnityEngine.UI;

public class SafeAreaElement : MonoBehaviour
{
	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	private void OnDeviceOrientationChange()
	{
	}

	public void OnSafeAreaChanged(Vector2 anchorMin, Vector2 anchorMax)
	{
	}

	private void SetAnchor(Vector2 anchorMin, Vector2 anchorMax)
	{
	}

	private RectTransform element;

	[SerializeField]
	private SafeAreaElement.LayoutType layout = SafeAreaElement.LayoutType.right;

	/// <summary>
	/// Unity saves enums as their integer values, so reordering these members would change saved
	/// layouts.
	/// </summary>
	public enum LayoutType
	{
		none,
		left,
		topLeft,
		right
	}
}
