namespace RalmeRel
{
	public static class NetPrompt
	{
		/// <summary>The notice for a failed request: its code's string, else the general network error.</summary>
		public static void ShowNetError(int code)
		{
			string text = MultiLanguageMgr.GetString(code.ToString()) ?? string.Format(MultiLanguageMgr.GetUGUIString(31000200), code);
			UIManager.view.OnShowNotice(text);
		}
	}
}
