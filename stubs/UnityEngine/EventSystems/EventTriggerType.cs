// Stand-in for the Unity engine (headless): EventTriggerType, the event an EventTrigger entry answers.
namespace UnityEngine.EventSystems
{
	public enum EventTriggerType
	{
		PointerEnter = 0,
		PointerExit = 1,
		PointerDown = 2,
		PointerUp = 3,
		PointerClick = 4,
	}
}
