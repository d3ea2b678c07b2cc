// Stand-in for the XG SDK: the fields of the auth info the trace reads.
namespace SYVORO
{
	public class InitChannelResult
	{
		public string user_id;
		public string token;
		public string channel_id;
		public long expire_time;
	}
}
