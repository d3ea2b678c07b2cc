// Stand-in for the Unity engine (headless): ColorUtility, reading HTML colours written #RGB, #RGBA, #RRGGBB or #RRGGBBAA.
using System.Globalization;

namespace UnityEngine
{
	public static class ColorUtility
	{
		public static bool TryParseHtmlString(string htmlString, out Color color)
		{
			color = default(Color);
			if (string.IsNullOrEmpty(htmlString) || htmlString[0] != '#')
				return false;
			string hex = htmlString.Substring(1);
			if (hex.Length == 3 || hex.Length == 4)
				hex = string.Concat(System.Linq.Enumerable.Select(hex, c => new string(c, 2)));
			if (hex.Length == 6)
				hex += "FF";
			uint v;
			if (hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
				return false;
			color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
			return true;
		}
	}
}
