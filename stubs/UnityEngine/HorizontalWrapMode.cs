// Stand-in for the Unity engine (headless): HorizontalWrapMode, whether a text wraps at its width.
namespace UnityEngine
{
	public enum HorizontalWrapMode
	{
		Wrap,
		Overflow
	}
}
