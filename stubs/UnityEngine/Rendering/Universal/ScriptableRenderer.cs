// Stand-in for Unity's Universal Render Pipeline (headless): ScriptableRenderer, runs a camera's frame with its features' passes; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Rendering.Universal
{
	public class ScriptableRenderer
	{
		public List<ScriptableRendererFeature> rendererFeatures { get; } = new List<ScriptableRendererFeature>();

		/// <summary>The passes of the last frame, in the order they ran.</summary>
		public List<ScriptableRenderPass> activeRenderPassQueue { get; } = new List<ScriptableRenderPass>();

		public void EnqueuePass(ScriptableRenderPass pass)
		{
			activeRenderPassQueue.Add(pass);
		}

		/// <summary>One camera's frame: each feature adds its passes, which run in event order and then clean up.</summary>
		public void Render()
		{
			ScriptableRenderContext context = new ScriptableRenderContext();
			RenderingData renderingData = new RenderingData();
			activeRenderPassQueue.Clear();
			foreach (ScriptableRendererFeature feature in rendererFeatures)
				feature.AddRenderPasses(this, ref renderingData);
			List<ScriptableRenderPass> passes = activeRenderPassQueue;
			passes.Sort((a, b) => a.renderPassEvent.CompareTo(b.renderPassEvent));
			foreach (ScriptableRenderPass pass in passes)
				pass.Execute(context, ref renderingData);
			CommandBuffer cmd = CommandBufferPool.Get("Cleanup");
			foreach (ScriptableRenderPass pass in passes)
				pass.OnCameraCleanup(cmd);
			context.ExecuteCommandBuffer(cmd);
			CommandBufferPool.Release(cmd);
		}
	}
}
