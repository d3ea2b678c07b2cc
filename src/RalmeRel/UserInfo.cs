namespace RalmeRel
{
	/// <summary>The signed-in passport (its account and session) and the last account that signed in.</summary>
	public class UserInfo
	{
		static readonly UserInfo s_Instance = new UserInfo();

		public PassportInfo PassportInfo { get; private set; }

		public static UserInfo Instance()
		{
			return s_Instance;
		}

		public bool IsLogin()
		{
			return PassportInfo != null;
		}

		/// <summary>A login: the session and account from the server's answer, saved as the latest account.</summary>
		public void SetLogin(BrariRixAccountData data, string session)
		{
			PassportInfo = new PassportInfo
			{
				session = session,
				account = new PassportAccount { moblieNumber = data.fuzzyMobile, isFullAuth = data.IsAdults() ? 1 : 0 },
			};
			BaseData.loginToken = data.token;
			data.loginTimeStamp = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			BrariRixAccountData.Instance = data;
			UserAccountDB.Instance.AddAccountData(data.passportId, data);
		}

		public void Logout()
		{
			PassportInfo = null;
			BaseData.loginToken = "";
		}

		public LastLoginInfo GetLastLoginInfo()
		{
			foreach (BrariRixAccountData data in UserAccountDB.Instance.GetAccountList().Values)
				return new LastLoginInfo { account = data.passportId };
			return null;
		}
	}
}
