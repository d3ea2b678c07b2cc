// Stand-in for the Unity engine (headless): ISelectHandler, a receiver of the EventSystem's OnSelect.
namespace UnityEngine.EventSystems
{
	public interface ISelectHandler : IEventSystemHandler
	{
		void OnSelect(BaseEventData eventData);
	}
}
