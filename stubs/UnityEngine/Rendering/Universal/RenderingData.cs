// Stand-in for Unity's Universal Render Pipeline (headless): RenderingData, what a camera's frame renders with.
namespace UnityEngine.Rendering.Universal
{
	public struct RenderingData
	{
	}
}
