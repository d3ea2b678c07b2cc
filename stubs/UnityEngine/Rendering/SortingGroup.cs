// Stand-in for the Unity engine (headless): UnityEngine.Rendering.SortingGroup; nothing is drawn.
namespace UnityEngine.Rendering
{
	public sealed class SortingGroup : Behaviour
	{
		public int sortingOrder { get; set; }
	}
}
