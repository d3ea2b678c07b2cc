// Stand-in for the native UUID library (UUIDGeneratorDLL): a new UUID each call, written as its 32 hex characters from the byte given on.
using System;
using System.Runtime.CompilerServices;

namespace belsanix
{
	public static class UUIDGeneratorDLL
	{
		/// <summary>Writes the UUID's characters into the buffer that starts at bt (at least 32 bytes) and gives their count.</summary>
		public static int getSimpleUUid(ref byte bt)
		{
			string uuid = Guid.NewGuid().ToString("N");
			for (int i = 0; i < uuid.Length; i++)
				Unsafe.Add(ref bt, i) = (byte)uuid[i];
			return uuid.Length;
		}
	}
}
