// Stand-in for the Unity engine (headless): UnityEngine.UI.Graphic, the base of drawn UI elements: a colour, a material and a rectangle the EventSystem hits; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;

		public virtual Material material { get; set; }

		public bool raycastTarget { get; set; } = true;

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}
	}
}
