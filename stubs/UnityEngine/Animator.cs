// Stand-in for the Unity engine (headless): Animator, the component that plays animation state machines; nothing animates here.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
	}
}
