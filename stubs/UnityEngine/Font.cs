// Stand-in for the Unity engine (headless): Font, a blank placeholder.
namespace UnityEngine
{
	public sealed class Font : Object
	{
	}
}
