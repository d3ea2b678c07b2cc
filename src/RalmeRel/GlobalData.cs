namespace RalmeRel
{
	public static class GlobalData
	{
		/// <summary>The network errors met so far, kept for an error log.</summary>
		public static string saveErrLogData = "";
	}
}
