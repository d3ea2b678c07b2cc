// Stand-in for the Unity engine (headless): IUpdateSelectedHandler, a receiver of the EventSystem's OnUpdateSelected.
namespace UnityEngine.EventSystems
{
	public interface IUpdateSelectedHandler : IEventSystemHandler
	{
		void OnUpdateSelected(BaseEventData eventData);
	}
}
