// Stand-in for the Unity engine (headless): UnityEngine.UI.LayoutRebuilder; no layout groups run here, so a rebuild has nothing to place.
namespace UnityEngine.UI
{
	public static class LayoutRebuilder
	{
		public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
		{
		}
	}
}
