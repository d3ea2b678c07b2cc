// Stand-in for the Unity engine (headless): AOT.MonoPInvokeCallback, the mark on a method handed to native code.
using System;

namespace AOT
{
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}
}
