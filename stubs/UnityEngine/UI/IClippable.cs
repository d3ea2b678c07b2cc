// Stand-in for the Unity engine (headless): UnityEngine.UI.IClippable, what a RectMask2D clips.
namespace UnityEngine.UI
{
	public interface IClippable
	{
		void Cull(Rect clipRect, bool validRect);

		void SetClipRect(Rect value, bool validRect);
	}
}
