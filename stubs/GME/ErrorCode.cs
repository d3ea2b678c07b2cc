// Stand-in for the GME voice SDK (the maker's voice service, not here): the result codes its calls and completions give.
namespace GmeException
{
	public static class ErrorCode
	{
		public const int OK = 0;
		public const int InvalidArgument = 1001;
		public const int NotInited = 1002;
		public const int WrongState = 1003;
		public const int FileNotFound = 1004;
		public const int NotSupported = 1005;
	}
}
