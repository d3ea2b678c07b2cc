namespace RalmeRel
{
	/// <summary>The platform the passport runs on: the desktop login, no other platform's session.</summary>
	public class CPlatformSdk
	{
		static readonly CPlatformSdk s_Instance = new CPlatformSdk();

		/// <summary>The platform's own login, when a platform hands one over (none on the desktop).</summary>
		public PlatformLoginData m_LoginData = new PlatformLoginData();

		/// <summary>SMS login straight from the phone page rather than from the login page.</summary>
		public bool IsMsgDirectMode;

		public static CPlatformSdk GetInstance()
		{
			return s_Instance;
		}

		/// <summary>The login source code: the desktop client's.</summary>
		public int GetLoginSource()
		{
			return 30001001;
		}

		public int GetPlatformType()
		{
			return 1;
		}

		/// <summary>1 when the platform supplies the device id.</summary>
		public int MiText()
		{
			return 0;
		}
	}
}
