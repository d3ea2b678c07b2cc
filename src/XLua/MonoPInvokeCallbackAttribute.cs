/*
 * Attribute that keeps the Type passed to its constructor in a private field.
 */
using System;

namespace XLua
{
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        private Type type;

        public MonoPInvokeCallbackAttribute(Type t)
        {
            type = t;
        }
    }
}
