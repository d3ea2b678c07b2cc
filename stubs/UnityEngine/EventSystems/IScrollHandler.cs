// Stand-in for the Unity engine (headless): IScrollHandler, a receiver of the EventSystem's OnScroll.
namespace UnityEngine.EventSystems
{
	public interface IScrollHandler : IEventSystemHandler
	{
		void OnScroll(PointerEventData eventData);
	}
}
