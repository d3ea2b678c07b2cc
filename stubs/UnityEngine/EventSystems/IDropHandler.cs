// Stand-in for the Unity engine (headless): IDropHandler, a receiver of the EventSystem's OnDrop.
namespace UnityEngine.EventSystems
{
	public interface IDropHandler : IEventSystemHandler
	{
		void OnDrop(PointerEventData eventData);
	}
}
