// Stand-in for the Unity engine (headless): UnityEngine.UI.Shadow, a coloured offset copy of a Graphic (not drawn).
namespace UnityEngine.UI
{
	public class Shadow : MonoBehaviour
	{
		public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 0.5f);
	}
}
