// Stand-in for the Unity engine (headless): CanvasGroup, the alpha its UI children are drawn with; nothing is drawn.
namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
	}
}
