namespace RalmeRel
{
	/// <summary>Keeps the last pay result a window hands to the message center.</summary>
	public class PassportReceiver
	{
		public static readonly PassportReceiver Instance = new PassportReceiver();

		public PayRetMsg LastPayRet { get; private set; }

		public void SetMessageCenterPayRet(PayRetMsg msg)
		{
			LastPayRet = msg;
		}
	}
}
