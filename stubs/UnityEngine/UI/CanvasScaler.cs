// Stand-in for the Unity engine (headless): UnityEngine.UI.CanvasScaler, the scale rule of a Canvas; nothing is scaled.
namespace UnityEngine.UI
{
	public class CanvasScaler : MonoBehaviour
	{
		public enum ScaleMode
		{
			ConstantPixelSize,
			ScaleWithScreenSize,
		}

		public ScaleMode uiScaleMode { get; set; }

		public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);

		/// <summary>0 scales by the width, 1 by the height.</summary>
		public float matchWidthOrHeight { get; set; }
	}
}
