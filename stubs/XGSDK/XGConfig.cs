// Stand-in for the XG SDK: the names of the channels by their numeric id.
using System.Collections.Generic;

namespace ZALRARIX
{
	public static class XGConfig
	{
		public static readonly Dictionary<string, string> CHANNEL_NAMES = new Dictionary<string, string>
		{
			{ "", "" },
			{ "150", "evrozo" },
			{ "1500", "pc_evrozo" },
		};
	}
}
