// Stand-in for the xLua runtime: LuaBase, a C# handle on a Lua value held in the state's registry.
using KeraLua;

namespace XLua
{
	public abstract class LuaBase
	{
		protected internal readonly int luaReference;

		protected internal readonly LuaEnv luaEnv;

		protected LuaBase(int reference, LuaEnv env)
		{
			luaReference = reference;
			luaEnv = env;
		}

		~LuaBase()
		{
			// The collector's thread may not touch the Lua state: the env's next call lets the value go.
			luaEnv.translator.m_released.Enqueue(luaReference);
		}

		internal void Push(KeraLua.Lua L)
		{
			L.RawGetInteger(LuaRegistry.Index, luaReference);
		}
	}
}
