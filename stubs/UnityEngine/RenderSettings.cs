// Stand-in for the Unity engine (headless): RenderSettings, the scene's lighting settings; nothing is lit.
namespace UnityEngine
{
	public static class RenderSettings
	{
		public static Rendering.AmbientMode ambientMode { get; set; }
	}
}
