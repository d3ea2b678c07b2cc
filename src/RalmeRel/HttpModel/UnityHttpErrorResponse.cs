namespace RalmeRel.HttpModel
{
	/// <summary>A request that didn't reach the server: its code and the transport's message.</summary>
	public class UnityHttpErrorResponse
	{
		public int code;

		public string msg;
	}
}
