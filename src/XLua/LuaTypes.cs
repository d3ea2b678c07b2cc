/*
 * Values are assigned out of declaration order: LUA_TNIL is 0, LUA_TSTRING 4, and LUA_TFUNCTION to
 * LUA_TTHREAD run 6 to 8.
 */
namespace XLua
{
	public enum LuaTypes
	{
		LUA_TNONE = -1,
		LUA_TNIL,
		LUA_TNUMBER = 3,
		LUA_TSTRING,
		LUA_TBOOLEAN = 1,
		LUA_TTABLE = 5,
		LUA_TFUNCTION,
		LUA_TUSERDATA,
		LUA_TTHREAD,
		LUA_TLIGHTUSERDATA = 2
	}
}
