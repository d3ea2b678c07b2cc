using UnityEngine;

namespace RalmeRel
{
	/// <summary>The passport layer's shared state: app and device, the login in progress, page trace.</summary>
	public static class BaseData
	{
		public const int CLIENT_PASSPORT_VERSION = 1;

		/// <summary>The app id the KS SDK was started with.</summary>
		public static string m_strAppId = "";

		public static string ChannelType = "pc";

		public static string DEVICE_ID = new KSConfig().GetDeviceId();

		public static string DEVICE_NAME = SystemInfo.deviceModel;

		public static string CLIENT_APP_VERSION = "1.0";

		public static int IsWeiguan;

		public static string VerifyName = "";

		public static string VerifyIdNumber = "";

		public static int LoginSwitchType;

		public static string KAI_XIN_SWITCH = "1";

		public static string loginSequenceId = "";

		public static string loginToken = "";

		public static string changeMonthlySequenceId = "";

		public static string m_LastPageType = "";

		/// <summary>The sign of the last query built.</summary>
		public static string sign;

		public static string LastPageType
		{
			get { return m_LastPageType; }
		}

		public static string GetChannelImei
		{
			get { return DEVICE_ID; }
		}

		public static string GetUiType
		{
			get { return LoginSwitchType.ToString(); }
		}

		public static string GetChannelRealName(int platformType)
		{
			return MultiLanguageMgr.GetUGUIString(8600000 + platformType);
		}

		public static string GetString(int id)
		{
			return MultiLanguageMgr.GetUGUIString(id);
		}
	}
}
