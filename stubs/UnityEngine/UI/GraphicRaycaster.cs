// Stand-in for the Unity engine (headless): UnityEngine.UI.GraphicRaycaster, a marker: the EventSystem finds the Graphic under the pointer in each root Canvas itself.
namespace UnityEngine.UI
{
	public class GraphicRaycaster : MonoBehaviour
	{
	}
}
