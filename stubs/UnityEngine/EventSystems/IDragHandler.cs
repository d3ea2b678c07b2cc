// Stand-in for the Unity engine (headless): IDragHandler, a receiver of the EventSystem's OnDrag.
namespace UnityEngine.EventSystems
{
	public interface IDragHandler : IEventSystemHandler
	{
		void OnDrag(PointerEventData eventData);
	}
}
