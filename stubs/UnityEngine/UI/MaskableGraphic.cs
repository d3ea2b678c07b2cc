// Stand-in for the Unity engine (headless): UnityEngine.UI.MaskableGraphic, a graphic a mask can clip.
namespace UnityEngine.UI
{
	public abstract class MaskableGraphic : Graphic
	{
	}
}
