// Stand-in for the Unity engine (headless): Texture, the base of images on the graphics card; here only its size.
namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; set; }

		public virtual int height { get; set; }
	}
}
