// Stand-in for the Unity engine (headless): IPointerEnterHandler, a receiver of the EventSystem's OnPointerEnter.
namespace UnityEngine.EventSystems
{
	public interface IPointerEnterHandler : IEventSystemHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}
}
