using System;
using UnityEngine;

/// <summary>
/// The UI tests' frame: each loads its Lua script (whose global table is ns) and, after each test,
/// lets the pointer go and has the script destroy that test's canvas.
/// </summary>
public abstract class UITest : IDisposable
{
	readonly string m_ns;

	protected UITest(string script, string ns)
	{
		TestGame.Boot();
		LuaModule.luaEnv.DoString("require '" + script + "'");
		m_ns = ns;
	}

	public void Dispose()
	{
		Input.SetMouse(Vector3.zero, false);
		LuaModule.luaEnv.DoString(m_ns + ".Destroy()");
		Player.RunFrames(2);
	}
}
