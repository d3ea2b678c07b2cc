// Stand-in for the Unity engine (headless): IDeselectHandler, a receiver of the EventSystem's OnDeselect.
namespace UnityEngine.EventSystems
{
	public interface IDeselectHandler : IEventSystemHandler
	{
		void OnDeselect(BaseEventData eventData);
	}
}
