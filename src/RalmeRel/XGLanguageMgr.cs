namespace RalmeRel
{
	/// <summary>The passport's language: it ships one set of strings (Passport/MultiLanguage), under "cn".</summary>
	public class XGLanguageMgr
	{
		static readonly XGLanguageMgr s_Instance = new XGLanguageMgr();

		public static XGLanguageMgr GetInstance()
		{
			return s_Instance;
		}

		public string GetCurLanguageKey()
		{
			return "cn";
		}
	}
}
