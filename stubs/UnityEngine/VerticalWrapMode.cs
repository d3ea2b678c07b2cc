// Stand-in for the Unity engine (headless): VerticalWrapMode, whether lines past a text's height are cut.
namespace UnityEngine
{
	public enum VerticalWrapMode
	{
		Truncate,
		Overflow
	}
}
