// Stand-in for the Unity engine (headless): ISubmitHandler, a receiver of the EventSystem's OnSubmit.
namespace UnityEngine.EventSystems
{
	public interface ISubmitHandler : IEventSystemHandler
	{
		void OnSubmit(BaseEventData eventData);
	}
}
