// Stand-in for the Unity engine (headless): UnityEvent, a component's serialized event; the headless player loads no serialized listeners.
namespace UnityEngine.Events
{
	public class UnityEvent
	{
		public void Invoke()
		{
		}
	}
}
