// Stand-in for the Unity engine (headless): UnityEngine.UI.RawImage, a Graphic showing a Texture as it is.
namespace UnityEngine.UI
{
	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
	}
}
