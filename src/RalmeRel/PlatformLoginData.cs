namespace RalmeRel
{
	/// <summary>A platform's login handed to the passport; args is null when there is none.</summary>
	public class PlatformLoginData
	{
		public PlatformLoginArgs args;
	}
}
