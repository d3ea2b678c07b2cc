// Stand-in for Unity's Universal Render Pipeline (headless): ScriptableRenderer, runs a camera's frame with its features' passes; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Rendering.Universal
{
	public class ScriptableRenderer
	{
		readonly List<ScriptableRendererFeature> m_features;

		public ScriptableRenderer(params ScriptableRendererFeature[] features)
		{
			m_features = new List<ScriptableRendererFeature>(features);
		}

		/// <summary>The passes of the last frame, in the order they ran.</summary>
		public List<ScriptableRenderPass> activeRenderPassQueue { get; } = new List<ScriptableRenderPass>();

		public void EnqueuePass(ScriptableRenderPass pass)
		{
			activeRenderPassQueue.Add(pass);
		}

		/// <summary>One camera's frame: each feature adds its passes, which run in event order and then clean up.</summary>
		public void Render(ScriptableRenderContext context)
		{
			RenderingData renderingData = new RenderingData();
			activeRenderPassQueue.Clear();
			foreach (ScriptableRendererFeature feature in m_features)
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
