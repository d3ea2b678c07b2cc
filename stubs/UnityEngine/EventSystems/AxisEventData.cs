// Stand-in for the Unity engine (headless): AxisEventData, a navigation move; no device sends one here.
namespace UnityEngine.EventSystems
{
	public class AxisEventData : BaseEventData
	{
		public AxisEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}
	}
}
