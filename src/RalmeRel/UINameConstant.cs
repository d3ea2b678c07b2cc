namespace RalmeRel
{
	public static class UINameConstant
	{
		/// <summary>A string by its name in the passport strings; the name when there is none.</summary>
		public static string getString(string key)
		{
			return MultiLanguageMgr.GetString(key) ?? key;
		}
	}
}
