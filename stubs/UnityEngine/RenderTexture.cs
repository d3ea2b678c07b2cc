// Stand-in for the Unity engine (headless): RenderTexture, a render target; nothing renders here.
namespace UnityEngine
{
	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}

		public void Release()
		{
		}
	}
}
