/*
 * Cdecl delegate that takes a Lua state pointer and returns an int, so it can be marshalled as a
 * native function pointer.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace XLua.LuaDLL
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int lua_CSFunction(IntPtr L);
}
