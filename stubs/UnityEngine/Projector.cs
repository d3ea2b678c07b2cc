// Stand-in for the Unity engine (headless): Projector, which casts a material onto what lies in its frustum.
namespace UnityEngine
{
	public class Projector : Behaviour
	{
	}
}
