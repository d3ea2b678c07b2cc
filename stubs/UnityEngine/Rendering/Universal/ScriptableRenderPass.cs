// Stand-in for Unity's Universal Render Pipeline (headless): ScriptableRenderPass, one step of a camera's frame.
namespace UnityEngine.Rendering.Universal
{
	public abstract class ScriptableRenderPass
	{
		public RenderPassEvent renderPassEvent { get; set; }

		public abstract void Execute(ScriptableRenderContext context, ref RenderingData renderingData);

		public virtual void OnCameraCleanup(CommandBuffer cmd)
		{
		}
	}
}
