// Stand-in for the Unity engine (headless): IMoveHandler, a receiver of the EventSystem's OnMove.
namespace UnityEngine.EventSystems
{
	public interface IMoveHandler : IEventSystemHandler
	{
		void OnMove(AxisEventData eventData);
	}
}
