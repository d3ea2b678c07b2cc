// Stand-in for the Unity engine (headless): Sprite; a missing picture loads as a blank one.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}
}
