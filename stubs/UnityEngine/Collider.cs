// Stand-in for the Unity engine (headless): Collider, the base of physics shapes; headless colliders have no shape, so their bounds are a point.
namespace UnityEngine
{
	public class Collider : Component
	{
		public Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}
	}
}
