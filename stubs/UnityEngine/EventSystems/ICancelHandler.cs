// Stand-in for the Unity engine (headless): ICancelHandler, a receiver of the EventSystem's OnCancel.
namespace UnityEngine.EventSystems
{
	public interface ICancelHandler : IEventSystemHandler
	{
		void OnCancel(BaseEventData eventData);
	}
}
