using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace belsanix
{
    /// <summary>
    /// ref byte passes a pointer, so passing arr[0] hands native code the start of the array.
    /// </summary>
    public static class UUIDDLLForUnityC
	{
		// The native library is not here: its stand-in answers (stubs/UUIDGeneratorDLL).
		public static int getSimpleUUid(ref byte bt)
		{
			return UUIDGeneratorDLL.getSimpleUUid(ref bt);
		}

	}
}
