/*
 * Locates an item by its group index and its index within that group. It is marked LuaCallCSharp
 * so Lua scripts can reach it.
 */
using Il2CppDummyDll;
using XLua;

namespace SuperScrollView;

[Token(Token = "0x20005F3")]
[LuaCallCSharp(GenFlag.No)]
public class ItemIndexData
{
    [FieldOffset(Offset = "0x10")]
    [Token(Token = "0x40018DB")]
    public int mGroupIndex;

    [FieldOffset(Offset = "0x14")]
    [Token(Token = "0x40018DC")]
    public int mIndexInGroup;
}
