// Stand-in for the Unity engine (headless): RenderTexture, a render target; nothing renders here.
namespace UnityEngine
{
	public class RenderTexture : Object
	{
	}
}
