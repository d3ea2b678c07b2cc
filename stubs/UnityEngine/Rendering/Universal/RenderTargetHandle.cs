// Stand-in for Unity's Universal Render Pipeline (headless): RenderTargetHandle, a render target named by a shader property.
namespace UnityEngine.Rendering.Universal
{
	public struct RenderTargetHandle
	{
		public int id { get; set; }

		public void Init(string shaderProperty)
		{
			id = Shader.PropertyToID(shaderProperty);
		}

		public RenderTargetIdentifier Identifier()
		{
			return new RenderTargetIdentifier(id);
		}
	}
}
