// Stand-in for the Unity engine (headless): UnityEngine.UI.GraphicRaycaster; no pointer hits a Canvas here.
namespace UnityEngine.UI
{
	public class GraphicRaycaster : MonoBehaviour
	{
	}
}
