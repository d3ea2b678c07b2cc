// Stand-in for the Unity engine (headless): SpriteMaskInteraction, how a sprite shows against sprite masks.
namespace UnityEngine
{
	public enum SpriteMaskInteraction
	{
		None,
		VisibleInsideMask,
		VisibleOutsideMask
	}
}
