// Stand-in for NGUI's UICamera (not served): the object under the pointer and the one the current touch pressed, read from the UI the EventSystem stand-in hits.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public GameObject pressed;
	}

	static GameObject Under(Vector2 position)
	{
		if (EventSystem.current == null)
			return null;
		List<RaycastResult> results = new List<RaycastResult>();
		EventSystem.current.RaycastAll(new PointerEventData(EventSystem.current) { position = position }, results);
		return results.Count > 0 ? results[0].gameObject : null;
	}

	/// <summary>The topmost UI object under the first touch, else under the mouse.</summary>
	public static GameObject hoveredObject
	{
		get { return Under(Input.touchCount > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition); }
	}

	/// <summary>The first touch (else the mouse), with the object under it when it went down.</summary>
	public static MouseOrTouch currentTouch
	{
		get { return new MouseOrTouch { pressed = hoveredObject }; }
	}
}
