// Stand-in for the Unity engine (headless): UnityEngine.EventSystems.IPointerUpHandler, told when a pointer that pressed on the object is released.
namespace UnityEngine.EventSystems
{
	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
