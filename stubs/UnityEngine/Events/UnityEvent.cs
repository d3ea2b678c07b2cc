// Stand-in for the Unity engine (headless): UnityEvent, a component's serialized event; the headless player loads no serialized listeners.
namespace UnityEngine.Events
{
	public class UnityEvent
	{
		UnityAction m_calls;

		public void AddListener(UnityAction call)
		{
			m_calls += call;
		}

		public void RemoveListener(UnityAction call)
		{
			m_calls -= call;
		}

		public void Invoke()
		{
			m_calls?.Invoke();
		}
	}
}
