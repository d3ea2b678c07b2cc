// Stand-in for the Unity engine (headless): Renderer, the base of what draws an object; headless, it draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		/// <summary>Nothing is drawn, so the box is an empty one at the object's position.</summary>
		public Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}
	}
}
