// Stand-in for the Unity engine (headless): AudioClip; a missing sound loads as a blank one.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
