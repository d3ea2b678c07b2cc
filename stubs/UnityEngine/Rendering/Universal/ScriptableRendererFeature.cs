// Stand-in for Unity's Universal Render Pipeline (headless): ScriptableRendererFeature, adds passes to a renderer's frames; made when it is enabled.
namespace UnityEngine.Rendering.Universal
{
	public abstract class ScriptableRendererFeature : ScriptableObject
	{
		public abstract void Create();

		public abstract void AddRenderPasses(ScriptableRenderer renderer, ref RenderingData renderingData);

		void OnEnable()
		{
			Create();
		}
	}
}
