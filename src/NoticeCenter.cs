using System;
using System.Collections.Generic;

/// <summary>
/// Commands by number to whoever listens for them (the local player's state changes go to Lua
/// this way).
/// </summary>
public class NoticeCenter
{
	private readonly Dictionary<int, Delegate> m_Handlers = new Dictionary<int, Delegate>();

	public void SendCmd<T1, T2>(int nCmd, T1 arg1, T2 arg2)
	{
		if (m_Handlers.TryGetValue(nCmd, out Delegate handler) && handler is Action<T1, T2> action)
		{
			action(arg1, arg2);
		}
	}
}
