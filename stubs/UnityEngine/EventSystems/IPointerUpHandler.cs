// Stand-in for the Unity engine (headless): IPointerUpHandler, a receiver of the EventSystem's OnPointerUp.
namespace UnityEngine.EventSystems
{
	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
