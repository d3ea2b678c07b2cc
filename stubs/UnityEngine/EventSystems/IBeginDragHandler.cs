// Stand-in for the Unity engine (headless): IBeginDragHandler, a receiver of the EventSystem's OnBeginDrag.
namespace UnityEngine.EventSystems
{
	public interface IBeginDragHandler : IEventSystemHandler
	{
		void OnBeginDrag(PointerEventData eventData);
	}
}
