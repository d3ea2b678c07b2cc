// Stand-in for Unity's render pipeline core (headless): ScriptableRenderContext, where a camera's command buffers are submitted; headless, nothing is drawn.
namespace UnityEngine.Rendering
{
	public struct ScriptableRenderContext
	{
		public void ExecuteCommandBuffer(CommandBuffer commandBuffer)
		{
		}
	}
}
