// Stand-in for the Unity engine (headless): IEventSystemHandler, the base of the interfaces through which the EventSystem sends its events.
namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}
}
