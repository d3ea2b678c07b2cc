using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Helpers Npc calls on strings, dictionaries, flag words and name buffers.
/// </summary>
public static class ExtensionMethods
{
	public static string F(this string format, params object[] args)
	{
		return string.Format(format, args);
	}

	public static V GetOrAddNew<K, V>(this Dictionary<K, V> dict, K key, Func<V> create)
	{
		if (!dict.TryGetValue(key, out V value))
		{
			value = create();
			dict[key] = value;
		}
		return value;
	}

	public static bool IsBitSet(this long flags, int nBit)
	{
		return nBit < 64 && (flags & (1L << nBit)) != 0;
	}

	public static bool IsBitSet(this in NpcRepresentData.Bytes flags, int nBit)
	{
		ReadOnlySpan<byte> bytes = flags;
		return nBit / 8 < bytes.Length && (bytes[nBit / 8] & (1 << (nBit % 8))) != 0;
	}

	/// <summary>
	/// A zero-terminated UTF-8 buffer as a string.
	/// </summary>
	public static string ToStringUTF8(this in NpcRepresentData.Bytes bytes)
	{
		ReadOnlySpan<byte> span = bytes;
		int length = span.IndexOf((byte)0);
		return Encoding.UTF8.GetString(length < 0 ? span : span.Slice(0, length));
	}
}
