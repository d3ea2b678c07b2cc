// Stand-in for the XG SDK: the ids of the channels the code compares against.
namespace SYVORO
{
	public static class ChannelId
	{
		public const string KWAIMINI = "kwaimini";
	}
}
