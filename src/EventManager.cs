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
		}
	}

	private EventManager _instance;

	private readonly EventPool<GameEventArgs> m_EventPool;

	public static EventManager Instance
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Handlers are keyed by integer event id.
	/// </summary>
	public void Subscribe(int id, EventHandler<GameEventArgs> handler)
	{
	}

	public void Unsubscribe(int id, EventHandler<GameEventArgs> handler)
	{
	}

	public void SendMessage(object sender, int id, [Optional] GameEventArgs e)
	{
	}
}
