// Stand-in for the XG SDK: the version of its report API.
namespace SYVORO
{
	public static class XGVersion
	{
		public const string ApiVersion = "1";
	}
}
