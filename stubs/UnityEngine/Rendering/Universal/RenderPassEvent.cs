// Stand-in for Unity's Universal Render Pipeline (headless): RenderPassEvent, when in a camera's frame a pass runs.
namespace UnityEngine.Rendering.Universal
{
	public enum RenderPassEvent
	{
		AfterRenderingTransparents = 500,
	}
}
