namespace RalmeRel
{
	public class PassportInfo
	{
		public PassportAccount account;

		/// <summary>The login session, a hex string.</summary>
		public string session;
	}
}
