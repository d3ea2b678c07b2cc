// Stand-in for the Unity engine (headless): IPointerExitHandler, a receiver of the EventSystem's OnPointerExit.
namespace UnityEngine.EventSystems
{
	public interface IPointerExitHandler : IEventSystemHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}
}
