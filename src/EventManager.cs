using System;
using System.Runtime.InteropServices;

/// <summary>
/// Single shared event bus; Instance comes from a nested holder so creation happens in its static
/// constructor.
/// </summary>
public class EventManager
{
	private class SingletonHolder
	{
		public static EventManager Instance;

		static SingletonHolder()
		{
			Instance = new EventManager();
		}
	}

	private EventManager _instance;

	private readonly EventPool<GameEventArgs> m_EventPool = new EventPool<GameEventArgs>();

	public static EventManager Instance
	{
		get
		{
			return SingletonHolder.Instance;
		}
	}

	/// <summary>
	/// Handlers are keyed by integer event id.
	/// </summary>
	public void Subscribe(int id, EventHandler<GameEventArgs> handler)
	{
		m_EventPool.Subscribe(id, handler);
	}

	public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
	{
		m_EventPool.Unsubscribe(id, handler);
	}

	public void SendMessage(object sender, int id, [Optional] GameEventArgs e)
	{
		m_EventPool.SendMessage(sender, id, e);
	}

	/// <summary>
	/// Sends on the bus under the id's number; the value rides as the sender, as the bus's
	/// arguments carry no number.
	/// </summary>
	public static void dispatchEvent(EventId id, int value)
	{
		Instance.SendMessage(value, (int)id);
	}
}
