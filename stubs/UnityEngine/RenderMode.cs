// Stand-in for the Unity engine (headless): RenderMode, how a Canvas maps onto the screen.
namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay,
		ScreenSpaceCamera,
		WorldSpace
	}
}
