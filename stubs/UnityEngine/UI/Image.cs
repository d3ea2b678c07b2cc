// Stand-in for the Unity engine (headless): UnityEngine.UI.Image, a sprite and how much of it is filled.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
	}
}
