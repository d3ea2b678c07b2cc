namespace RalmeRel
{
	public class PassportAccount
	{
		/// <summary>1 when the account's real-name check shows an adult.</summary>
		public int isFullAuth;

		public string moblieNumber;
	}
}
