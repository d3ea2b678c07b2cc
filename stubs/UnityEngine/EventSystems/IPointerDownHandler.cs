// Stand-in for the Unity engine (headless): IPointerDownHandler, a receiver of the EventSystem's OnPointerDown.
namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
