// Stand-in for the Unity engine (headless): Resolution, one display mode of the screen.
namespace UnityEngine
{
	public struct Resolution
	{
		public int width;
		public int height;
	}
}
