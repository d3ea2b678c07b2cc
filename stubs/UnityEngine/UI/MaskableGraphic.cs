// Stand-in for the Unity engine (headless): UnityEngine.UI.MaskableGraphic, a Graphic that a mask may clip (nothing is clipped here).
namespace UnityEngine.UI
{
	public abstract class MaskableGraphic : Graphic
	{
	}
}
