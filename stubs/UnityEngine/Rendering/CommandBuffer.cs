// Stand-in for Unity's render pipeline core (headless): CommandBuffer, a list of rendering commands; headless, the commands are taken and nothing is drawn.
namespace UnityEngine.Rendering
{
	public class CommandBuffer
	{
		public string name { get; set; }

		public void GetTemporaryRT(int nameID, int width, int height)
		{
		}

		public void ReleaseTemporaryRT(int nameID)
		{
		}

		public void SetGlobalTexture(int nameID, RenderTargetIdentifier value)
		{
		}

		public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest)
		{
		}

		public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat)
		{
		}
	}
}
