// Stand-in for the Unity engine (headless): Canvas, the root of a UI: an overlay canvas spans the screen in pixels, a camera canvas stands before its camera; the EventSystem hits the Graphics under it.
namespace UnityEngine
{
	[RequireComponent(typeof(RectTransform))]
	public class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }

		public Camera worldCamera { get; set; }

		public float planeDistance { get; set; } = 100f;

		public int sortingOrder { get; set; }

		public bool overrideSorting { get; set; }

		public string sortingLayerName { get; set; } = "Default";

		public bool pixelPerfect { get; set; }

		public bool isRootCanvas
		{
			get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; }
		}

		/// <summary>The camera pointer positions are taken through; none for an overlay canvas.</summary>
		internal Camera eventCamera
		{
			get
			{
				if (renderMode == RenderMode.ScreenSpaceOverlay || (renderMode == RenderMode.ScreenSpaceCamera && worldCamera == null))
					return null;
				return worldCamera != null ? worldCamera : Camera.main;
			}
		}

		/// <summary>As the engine drives a root screen-space canvas: the screen's size, centred on the screen or before the camera.</summary>
		internal void FitScreen()
		{
			if (renderMode == RenderMode.WorldSpace || !(transform is RectTransform rt))
				return;
			Vector2 size = new Vector2(Screen.width, Screen.height);
			if (rt.sizeDelta != size || rt.anchorMin != Vector2.zero || rt.anchorMax != Vector2.zero)
			{
				rt.anchorMin = rt.anchorMax = Vector2.zero;
				rt.sizeDelta = size;
			}
			Camera cam = eventCamera;
			if (cam == null)
			{
				rt.localRotation = Quaternion.identity;
				rt.localScale = Vector3.one;
				rt.position = new Vector3(size.x * (rt.pivot.x), size.y * (rt.pivot.y), 0f);
				return;
			}
			float scale = 2f * planeDistance * Mathf.Tan(30f * Mathf.Deg2Rad) / size.y;
			rt.rotation = cam.transform.rotation;
			rt.localScale = new Vector3(scale, scale, scale);
			Vector2 offset = Vector2.Scale(rt.pivot - new Vector2(0.5f, 0.5f), size) * scale;
			rt.position = cam.transform.position + cam.transform.forward * planeDistance + cam.transform.rotation * (Vector3)offset;
		}
	}
}
