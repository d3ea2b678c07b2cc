// Stand-in for the Unity engine (headless): RaycastHit, what a ray struck.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}
}
