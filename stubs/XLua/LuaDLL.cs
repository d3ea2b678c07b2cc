// Stand-in for the xLua runtime: XLua.LuaDLL.Lua, the part of the Lua C API that the generated wraps call, on KeraLua's Lua 5.4.
using System;
using KLua = KeraLua.Lua;

namespace XLua.LuaDLL
{
	public static class Lua
	{
		// A C# function called from Lua never raises the Lua error itself (a longjmp across .NET
		// frames crashes): luaL_error keeps the message and the dispatcher hands it to Lua.
		[ThreadStatic]
		internal static string s_error;

		public static int lua_gettop(IntPtr L)
		{
			return KLua.FromIntPtr(L).GetTop();
		}

		public static LuaTypes lua_type(IntPtr L, int idx)
		{
			return (LuaTypes)KLua.FromIntPtr(L).Type(idx);
		}

		public static bool lua_isnil(IntPtr L, int idx)
		{
			return KLua.FromIntPtr(L).IsNil(idx);
		}

		public static bool lua_isnumber(IntPtr L, int idx)
		{
			return KLua.FromIntPtr(L).IsNumber(idx);
		}

		public static double lua_tonumber(IntPtr L, int idx)
		{
			return KLua.FromIntPtr(L).ToNumber(idx);
		}

		public static bool lua_toboolean(IntPtr L, int idx)
		{
			return KLua.FromIntPtr(L).ToBoolean(idx);
		}

		/// <summary>A string or number as a string, else null; no __tostring, which could raise an error.</summary>
		public static string lua_tostring(IntPtr L, int idx)
		{
			return KLua.FromIntPtr(L).ToString(idx, false);
		}

		public static void lua_pushnumber(IntPtr L, double number)
		{
			KLua.FromIntPtr(L).PushNumber(number);
		}

		public static void lua_pushboolean(IntPtr L, bool value)
		{
			KLua.FromIntPtr(L).PushBoolean(value);
		}

		public static void lua_pushstring(IntPtr L, string str)
		{
			if (str == null)
				KLua.FromIntPtr(L).PushNil();
			else
				KLua.FromIntPtr(L).PushString(str);
		}

		public static int xlua_tointeger(IntPtr L, int idx)
		{
			return (int)KLua.FromIntPtr(L).ToNumber(idx);
		}

		public static void xlua_pushinteger(IntPtr L, int value)
		{
			KLua.FromIntPtr(L).PushInteger(value);
		}

		public static int luaL_error(IntPtr L, string message)
		{
			s_error = message;
			return -1;
		}
	}
}
