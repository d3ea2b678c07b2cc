// Stand-in for the Unity engine (headless): Renderer, the base of what draws an object; headless, it draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}
}
