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

	public static bool IsBitSet(this byte[] flags, int nBit)
	{
		return flags != null && nBit / 8 < flags.Length && (flags[nBit / 8] & (1 << (nBit % 8))) != 0;
	}

	/// <summary>
	/// A zero-terminated UTF-8 buffer as a string.
	/// </summary>
	public static string ToStringUTF8(this byte[] bytes)
	{
		if (bytes == null)
		{
			return string.Empty;
		}
		int length = Array.IndexOf(bytes, (byte)0);
		return Encoding.UTF8.GetString(bytes, 0, length < 0 ? bytes.Length : length);
	}
}
