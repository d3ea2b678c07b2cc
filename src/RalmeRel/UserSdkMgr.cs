namespace RalmeRel
{
	public class UserSdkMgr
	{
		public static UserSdkMgr userSdkMgr = new UserSdkMgr();

		/// <summary>The account plays under the minors' rules (no real-name check done).</summary>
		bool m_IsTeenPattern;

		public bool GetIsTeenPattern()
		{
			return m_IsTeenPattern;
		}

		public void SetIsTeenPattern(bool isTeenPattern)
		{
			m_IsTeenPattern = isTeenPattern;
		}
	}
}
