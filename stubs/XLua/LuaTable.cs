// Stand-in for the xLua runtime: LuaTable, a handle on a Lua table.
using System;
using KeraLua;

namespace XLua
{
	public class LuaTable : LuaBase
	{
		public LuaTable(int reference, LuaEnv luaenv) : base(reference, luaenv)
		{
		}

		/// <summary>t[key] as a T, read in protected mode since __index may run Lua; null or default if it isn't one.</summary>
		public T Get<T>(string key)
		{
			KeraLua.Lua L = luaEnv.L;
			L.RawGetInteger(LuaRegistry.Index, luaEnv.translator.m_getRef);
			Push(L);
			L.PushString(key);
			return (T)luaEnv.translator.Call(L, 2, new Type[] { typeof(T) })[0];
		}

		/// <summary>t[key] = value, raw: no __newindex runs.</summary>
		public void Set<TKey, TValue>(TKey key, TValue value)
		{
			KeraLua.Lua L = luaEnv.L;
			Push(L);
			luaEnv.translator.Push(L.Handle, key);
			luaEnv.translator.Push(L.Handle, value);
			L.RawSet(-3);
			L.Pop(1);
		}

		public void SetMetaTable(LuaTable metaTable)
		{
			KeraLua.Lua L = luaEnv.L;
			Push(L);
			metaTable.Push(L);
			L.SetMetaTable(-2);
			L.Pop(1);
		}
	}
}
