using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps one combined handler per event id; Check can test for an id alone or a given handler.
/// </summary>
public class EventPool<T> where T : GameEventArgs
{
	private readonly Dictionary<int, EventHandler<T>> _eventHandlers;

	public bool Check(int id, [Optional] EventHandler<T> handler)
	{
		return default(bool);
	}

	public void Subscribe(int id, EventHandler<T> handler)
	{
	}

	public void Unsubscribe(int id, EventHandler<T> handler)
	{
	}

	public void SendMessage(object sender, int id, T e)
	{
	}

	private void HandleEvent(object sender, int id, T e)
	{
	}
}
