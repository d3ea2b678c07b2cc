using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace belsanix
{
    /// <summary>
    /// ref byte passes a pointer, so passing arr[0] hands native code the start of the array.
    /// </summary>
    public static class UUIDDLLForUnityC
	{
		[DllImport("UUIDGeneratorDLL.dll")]
		public static extern int getSimpleUUid(ref byte bt);

	}
}
