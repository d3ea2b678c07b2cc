// Stand-in for the maker's logging library (Seasun.Logging): the levels a log line is written at.
namespace Seasun.Logging
{
	public enum LogLevel
	{
		LEVEL_INFO
	}
}
