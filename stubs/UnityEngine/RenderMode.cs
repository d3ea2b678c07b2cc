// Stand-in for the Unity engine (headless): RenderMode, how a Canvas is placed.
namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay = 0,
	}
}
