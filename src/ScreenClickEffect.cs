/*
 * Places ResourceGlobal._ClickMapEffect where the primary button goes down, projected onto the
 * plane of the parent RectTransform. One instance is made on the first click and is reused for
 * each click after it.
 */
using UnityEngine;

public class ScreenClickEffect : MonoBehaviour
{
	private void Start()
	{
		if (parent == null)
		{
			parent = transform;
		}
		Canvas canvas = parent.GetComponentInParent<Canvas>();
		// Overlay canvases keep the null camera that the screen-to-world conversion expects for
		// them.
		if (canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay)
		{
			_Camera = canvas.worldCamera;
		}
	}

	private void Update()
	{
		if (!Input.GetMouseButtonDown(0) || ResourceGlobal._ClickMapEffect == null)
		{
			return;
		}
		// The one effect object is moved to each click and started again there.
		if (!RectTransformUtility.ScreenPointToWorldPointInRectangle(parent as RectTransform, Input.mousePosition, _Camera, out point))
		{
			return;
		}
		if (go == null)
		{
			go = Instantiate(ResourceGlobal._ClickMapEffect, parent);
		}
		go.SetActive(false);
		go.transform.position = point;
		go.SetActive(true);
	}

	private Vector3 point;

	public Transform parent;

	private Camera _Camera;

	private GameObject go;
}
