// Stand-in for the Unity engine (headless): IEndDragHandler, a receiver of the EventSystem's OnEndDrag.
namespace UnityEngine.EventSystems
{
	public interface IEndDragHandler : IEventSystemHandler
	{
		void OnEndDrag(PointerEventData eventData);
	}
}
