// Stand-in for the Unity engine (headless): UnityEngine.UI.Graphic, the base of drawn UI elements.
namespace UnityEngine.UI
{
	public abstract class Graphic : MonoBehaviour
	{
		public virtual Color color { get; set; } = Color.white;

		public bool raycastTarget { get; set; } = true;
	}
}
