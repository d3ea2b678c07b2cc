// Stand-in for the Unity engine (headless): BoxCollider, a box-shaped Collider; no physics runs.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public bool isTrigger { get; set; }
	}
}
