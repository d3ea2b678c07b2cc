// Stand-in for the Unity engine (headless): IPointerClickHandler, a receiver of the EventSystem's OnPointerClick.
namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
