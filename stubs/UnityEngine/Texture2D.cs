// Stand-in for Unity's Texture2D (headless): nothing is drawn.
namespace UnityEngine
{
	public class Texture2D : Object
	{
	}
}
