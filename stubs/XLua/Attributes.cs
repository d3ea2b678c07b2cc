// Stand-in for the xLua runtime: the attributes that mark what Lua and C# call of each other.
using System;

namespace XLua
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method)]
	public class LuaCallCSharpAttribute : Attribute
	{
		public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No)
		{
		}
	}

	/// <summary>Marks a delegate type that a Lua function is turned into.</summary>
	[AttributeUsage(AttributeTargets.Delegate | AttributeTargets.Interface)]
	public class CSharpCallLuaAttribute : Attribute
	{
	}
}
