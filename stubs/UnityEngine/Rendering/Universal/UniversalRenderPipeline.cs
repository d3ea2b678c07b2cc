// Stand-in for Unity's Universal Render Pipeline (headless): UniversalRenderPipeline, the pipeline an effect is registered for.
namespace UnityEngine.Rendering.Universal
{
	public sealed class UniversalRenderPipeline
	{
	}
}
