// Stand-in for the Unity engine (headless): UnityEngine.EventSystems.PointerEventData, what a pointer event carries.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}
}
