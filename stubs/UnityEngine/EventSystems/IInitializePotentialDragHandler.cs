// Stand-in for the Unity engine (headless): IInitializePotentialDragHandler, a receiver of the EventSystem's OnInitializePotentialDrag.
namespace UnityEngine.EventSystems
{
	public interface IInitializePotentialDragHandler : IEventSystemHandler
	{
		void OnInitializePotentialDrag(PointerEventData eventData);
	}
}
