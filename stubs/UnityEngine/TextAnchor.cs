// Stand-in for the Unity engine (headless): TextAnchor, where a text sits in its rect.
namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperRight = 2,
		MiddleLeft = 3,
		MiddleCenter = 4,
		MiddleRight = 5,
	}
}
