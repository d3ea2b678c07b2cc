// Stand-in for the Unity engine (headless): UnityEngine.EventSystems.IPointerDownHandler, told when a pointer presses on the object.
namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
