// Stand-in for the maker's logging library (Seasun.Logging): Debuger writes a module's log lines to the engine's log.
using UnityEngine;

namespace Seasun.Logging
{
	public static class Debuger
	{
		public static void LogInModule(LogLevel level, string module, string format, params object[] args)
		{
			Debug.Log("[" + module + "] " + (args.Length > 0 ? string.Format(format, args) : format));
		}
	}
}
