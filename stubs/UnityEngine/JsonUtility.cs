// Stand-in for the Unity engine (headless): JsonUtility.ToJson, an object's public fields as JSON.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class JsonUtility
	{
		public static string ToJson(object obj)
		{
			StringBuilder sb = new StringBuilder();
			Write(sb, obj);
			return sb.ToString();
		}

		static void Write(StringBuilder sb, object value)
		{
			switch (value)
			{
				case null:
					sb.Append("null");
					return;
				case string s:
					sb.Append('"');
					foreach (char c in s)
					{
						if (c == '"' || c == '\\')
							sb.Append('\\').Append(c);
						else if (c < ' ')
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						else
							sb.Append(c);
					}
					sb.Append('"');
					return;
				case bool b:
					sb.Append(b ? "true" : "false");
					return;
				case IFormattable number when value.GetType().IsPrimitive:
					sb.Append(number.ToString(null, CultureInfo.InvariantCulture));
					return;
				case IList list:
					sb.Append('[');
					for (int i = 0; i < list.Count; i++)
					{
						if (i > 0)
							sb.Append(',');
						Write(sb, list[i]);
					}
					sb.Append(']');
					return;
			}
			sb.Append('{');
			bool first = true;
			foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (!first)
					sb.Append(',');
				first = false;
				Write(sb, field.Name);
				sb.Append(':');
				Write(sb, field.GetValue(value));
			}
			sb.Append('}');
		}
	}
}
