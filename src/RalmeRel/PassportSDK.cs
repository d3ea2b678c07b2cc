namespace RalmeRel
{
	/// <summary>The passport layer's entry: the KS SDK's callback it reports to, its windows and toasts.</summary>
	public static class PassportSDK
	{
		public static IKSCallback Callback { get; private set; }

		/// <summary>Called by the KS SDK when it starts: the app and the callback the results go to.</summary>
		public static void Init(string appId, IKSCallback callback)
		{
			BaseData.m_strAppId = appId;
			Callback = callback;
		}

		public static void HideCurrentView(object data)
		{
			BaseView view = UIManager.view.CurrentView;
			if (view == null)
				return;
			UIManager.view.OnCloseView(view);
			view.OnClose();
		}

		public static void ShowToast(string msg)
		{
			UIManager.view.OnShowNotice(msg);
		}
	}
}
