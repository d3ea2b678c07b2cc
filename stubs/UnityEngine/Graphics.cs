// Stand-in for the Unity engine (headless): Graphics, drawing into render targets; headless, nothing is drawn.
namespace UnityEngine
{
	public static class Graphics
	{
		public static void Blit(Texture source, RenderTexture dest)
		{
		}
	}
}
