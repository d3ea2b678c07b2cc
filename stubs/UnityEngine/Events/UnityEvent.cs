// Stand-in for the Unity engine (headless): UnityEvent, a component's event; the headless player loads no serialized listeners, so only those added by code are called.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<UnityAction> m_listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			m_listeners.Add(call);
		}

		/// <summary>
		/// Removes only the first copy of a listener added twice, unlike Unity, which removes every
		/// copy; UnityEvent&lt;T0&gt; does the same.
		/// </summary>
		public void RemoveListener(UnityAction call)
		{
			m_listeners.Remove(call);
		}

		public void RemoveAllListeners()
		{
			m_listeners.Clear();
		}

		public void Invoke()
		{
			foreach (UnityAction call in m_listeners.ToArray())
				call();
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> m_listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			m_listeners.Add(call);
		}

		public void RemoveListener(UnityAction<T0> call)
		{
			m_listeners.Remove(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in m_listeners.ToArray())
				call(arg0);
		}
	}

	public class UnityEvent<T0, T1>
	{
		readonly List<UnityAction<T0, T1>> m_listeners = new List<UnityAction<T0, T1>>();

		public void AddListener(UnityAction<T0, T1> call)
		{
			m_listeners.Add(call);
		}

		public void Invoke(T0 arg0, T1 arg1)
		{
			foreach (UnityAction<T0, T1> call in m_listeners.ToArray())
				call(arg0, arg1);
		}
	}
}
