// Stand-in for the EasyTouch package (HedgehogTeam): Gesture, what EasyTouch hands its events about a touch.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
	public class Gesture
	{
		public int fingerCount;

		// Screen positions: now and where the gesture began (for two fingers, their midpoint).
		public Vector2 position;

		public Vector2 startPosition;

		public bool isOverGui;

		public GameObject pickedObject;

		public GameObject pickedUIElement;
	}
}
