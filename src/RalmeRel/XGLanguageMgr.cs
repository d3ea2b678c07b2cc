namespace RalmeRel
{
	/// <summary>The passport's language: the setting PASSPORT_LANGUAGE, else "cn".</summary>
	public class XGLanguageMgr
	{
		static readonly XGLanguageMgr s_Instance = new XGLanguageMgr();

		public static XGLanguageMgr GetInstance()
		{
			return s_Instance;
		}

		public string GetCurLanguageKey()
		{
			string key = System.Environment.GetEnvironmentVariable("PASSPORT_LANGUAGE");
			return string.IsNullOrEmpty(key) ? "cn" : key;
		}
	}
}
