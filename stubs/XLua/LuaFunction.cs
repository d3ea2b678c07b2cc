// Stand-in for the xLua runtime: LuaFunction, a handle on a Lua function that C# calls.
using System;

namespace XLua
{
	public class LuaFunction : LuaBase
	{
		public LuaFunction(int reference, LuaEnv luaenv) : base(reference, luaenv)
		{
		}

		/// <summary>Calls the function in protected mode; gives all its results. A Lua error comes back as a LuaException.</summary>
		public object[] Call(params object[] args)
		{
			return Call(args, null);
		}

		/// <summary>As Call, with the results converted to the types given, one for each.</summary>
		public object[] Call(object[] args, Type[] returnTypes)
		{
			KeraLua.Lua L = luaEnv.L;
			Push(L);
			foreach (object arg in args)
				luaEnv.translator.Push(L.Handle, arg);
			return luaEnv.translator.Call(L, args.Length, returnTypes);
		}
	}
}
