// Stand-in for MiniJSON's MUJson (not served by NuGet): JSON text to objects, dictionaries, lists, strings, long, double, bool and null.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

public static class MUJson
{
	/// <summary>The value the JSON text holds, or null if it isn't JSON.</summary>
	public static object Deserialize(string json)
	{
		if (json == null)
			return null;
		try
		{
			int i = 0;
			object value = ParseValue(json, ref i);
			SkipSpace(json, ref i);
			return i == json.Length ? value : null;
		}
		catch (FormatException)
		{
			return null;
		}
	}

	static void SkipSpace(string s, ref int i)
	{
		while (i < s.Length && char.IsWhiteSpace(s[i]))
			i++;
	}

	static void Expect(string s, ref int i, char c)
	{
		SkipSpace(s, ref i);
		if (i >= s.Length || s[i] != c)
			throw new FormatException("'" + c + "' expected at " + i);
		i++;
	}

	static object ParseValue(string s, ref int i)
	{
		SkipSpace(s, ref i);
		if (i >= s.Length)
			throw new FormatException("value expected");
		char c = s[i];
		if (c == '{')
		{
			Dictionary<string, object> obj = new Dictionary<string, object>();
			i++;
			SkipSpace(s, ref i);
			if (i < s.Length && s[i] == '}')
			{
				i++;
				return obj;
			}
			while (true)
			{
				SkipSpace(s, ref i);
				if (i >= s.Length || s[i] != '"')
					throw new FormatException("name expected at " + i);
				string name = ParseString(s, ref i);
				Expect(s, ref i, ':');
				obj[name] = ParseValue(s, ref i);
				SkipSpace(s, ref i);
				if (i < s.Length && s[i] == ',')
				{
					i++;
					continue;
				}
				Expect(s, ref i, '}');
				return obj;
			}
		}
		if (c == '[')
		{
			List<object> list = new List<object>();
			i++;
			SkipSpace(s, ref i);
			if (i < s.Length && s[i] == ']')
			{
				i++;
				return list;
			}
			while (true)
			{
				list.Add(ParseValue(s, ref i));
				SkipSpace(s, ref i);
				if (i < s.Length && s[i] == ',')
				{
					i++;
					continue;
				}
				Expect(s, ref i, ']');
				return list;
			}
		}
		if (c == '"')
			return ParseString(s, ref i);
		int start = i;
		while (i < s.Length && "{}[],:\" \t\r\n".IndexOf(s[i]) < 0)
			i++;
		string word = s.Substring(start, i - start);
		switch (word)
		{
			case "true": return true;
			case "false": return false;
			case "null": return null;
		}
		if (long.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out long l))
			return l;
		if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
			return d;
		throw new FormatException("bad value '" + word + "'");
	}

	static string ParseString(string s, ref int i)
	{
		StringBuilder sb = new StringBuilder();
		i++;
		while (i < s.Length)
		{
			char c = s[i++];
			if (c == '"')
				return sb.ToString();
			if (c != '\\')
			{
				sb.Append(c);
				continue;
			}
			if (i >= s.Length)
				break;
			char e = s[i++];
			switch (e)
			{
				case 'b': sb.Append('\b'); break;
				case 'f': sb.Append('\f'); break;
				case 'n': sb.Append('\n'); break;
				case 'r': sb.Append('\r'); break;
				case 't': sb.Append('\t'); break;
				case 'u':
					if (i + 4 > s.Length)
						throw new FormatException("bad escape");
					sb.Append((char)int.Parse(s.Substring(i, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
					i += 4;
					break;
				default: sb.Append(e); break;
			}
		}
		throw new FormatException("unterminated string");
	}
}
