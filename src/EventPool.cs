/*
 * Keeps one multicast delegate per event id. Subscribe combines handlers into it, Unsubscribe
 * removes one and drops the entry once empty, and SendMessage invokes every handler for the id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class EventPool<T> where T : GameEventArgs
{
	private readonly Dictionary<int, EventHandler<T>> _eventHandlers = new Dictionary<int, EventHandler<T>>();

	public bool Check(int id, [Optional] EventHandler<T> handler)
	{
		EventHandler<T> handlers;
		if (!_eventHandlers.TryGetValue(id, out handlers))
		{
			return false;
		}
		// With no handler given, any entry counts, and an id has an entry only while it has
		// handlers.
		return handler == null || Array.IndexOf(handlers.GetInvocationList(), handler) >= 0;
	}

	public void Subscribe(int id, EventHandler<T> handler)
	{
		EventHandler<T> handlers;
		// A missing id leaves handlers null, and null + handler is just handler. Subscribing the
		// same handler twice makes it run twice.
		_eventHandlers.TryGetValue(id, out handlers);
		_eventHandlers[id] = handlers + handler;
	}

	public void Unsubscribe(int id, EventHandler<T> handler)
	{
		EventHandler<T> handlers;
		if (!_eventHandlers.TryGetValue(id, out handlers))
		{
			return;
		}
		handlers -= handler;
		if (handlers == null)
		{
			_eventHandlers.Remove(id);
		}
		else
		{
			_eventHandlers[id] = handlers;
		}
	}

	public void SendMessage(object sender, int id, T e)
	{
		HandleEvent(sender, id, e);
	}

	private void HandleEvent(object sender, int id, T e)
	{
		EventHandler<T> handlers;
		// Sending to an id nobody subscribed to does nothing.
		if (_eventHandlers.TryGetValue(id, out handlers))
		{
			handlers(sender, e);
		}
	}
}
