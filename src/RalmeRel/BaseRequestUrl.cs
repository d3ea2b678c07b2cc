/*
 * Maps integer keys to strings: GetURL turns a URL_ constant into a full passport address, while
 * GetPayChannel and GetPayChannelName turn a PAY_ constant into a channel code and a short channel
 * name. All three look up a static dictionary and return an empty string, never null, for a key
 * with no entry, so callers must check for "" before building a request. The server addresses are
 * built once, when the class is first used, by joining ZALRARIX.ServiceSettings.BaseUrl,
 * "passport/" and a fixed path.
 */
using System.Collections.Generic;

namespace RalmeRel
{
	public static class BaseRequestUrl
	{
		/// <summary>
		/// Example: GetURL(URL_LOGIN) looks up key 0 and returns BaseUrl + "passport/login";
		/// GetURL(20) has no entry and returns "".
		/// </summary>
		public static string GetURL(int sign)
		{
			if (BaseRequestUrl.s_ServerUrls.ContainsKey(sign))
			{
				return BaseRequestUrl.s_ServerUrls[sign];
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Keys are the PAY_ constants below; GetPayChannel(PAY_ZFB) looks up 1 and returns "4023",
		/// and any key outside 0 to 3 returns "".
		/// </summary>
		public static string GetPayChannel(int sign)
		{
			bool flag = BaseRequestUrl.s_PayChannels.ContainsKey(sign);
			string result;
			if (flag)
			{
				result = BaseRequestUrl.s_PayChannels[sign];
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// Uses the same keys as GetPayChannel, so PAY_WX gives "wx" here and "4024" there; the two
		/// tables must keep matching keys.
		/// </summary>
		public static string GetPayChannelName(int sign)
		{
			bool flag = BaseRequestUrl.s_PayChannelName.ContainsKey(sign);
			string result;
			if (flag)
			{
				result = BaseRequestUrl.s_PayChannelName[sign];
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>The passport's paths on the maker's services, whose address is the setting XG_SERVICE_URL.</summary>
		private static string PassportUrl(string path)
		{
			return ZALRARIX.ServiceSettings.BaseUrl + "passport/" + path;
		}

		/// <summary>
		/// Filled by a static initializer that runs once, so later changes to BaseUrl do not reach
		/// these entries. A duplicate key in this list would make the initializer throw and leave
		/// the class unusable.
		/// </summary>
		private static Dictionary<int, string> s_ServerUrls = new Dictionary<int, string>
		{
			{
				BaseRequestUrl.URL_LOGIN,
				BaseRequestUrl.PassportUrl("login")
			},
			{
				BaseRequestUrl.URL_REGISTER,
				BaseRequestUrl.PassportUrl("register")
			},
			{
				BaseRequestUrl.URL_SEND_MSG,
				BaseRequestUrl.PassportUrl("sendMsg")
			},
			{
				BaseRequestUrl.URL_IS_EXIT_PASSPORT,
				BaseRequestUrl.PassportUrl("isExitPassport")
			},
			{
				BaseRequestUrl.URL_AUTOLOGIN,
				BaseRequestUrl.PassportUrl("autoLogin")
			},
			{
				BaseRequestUrl.URL_VERIFY_CARDID,
				BaseRequestUrl.PassportUrl("verifyCardId")
			},
			{
				BaseRequestUrl.URL_CREATE_ORDER,
				BaseRequestUrl.PassportUrl("createOrder")
			},
			{
				BaseRequestUrl.URL_FORGET_PASSWORD,
				BaseRequestUrl.PassportUrl("forgetPassword")
			},
			{
				BaseRequestUrl.URL_CHANGE_PASSWORD,
				BaseRequestUrl.PassportUrl("changePassword")
			},
			{
				BaseRequestUrl.URL_CREATE_QR_CODE,
				BaseRequestUrl.PassportUrl("createQrCode")
			},
			{
				BaseRequestUrl.URL_BIND_PHONE,
				BaseRequestUrl.PassportUrl("bindPhone")
			},
			{
				BaseRequestUrl.URL_JX3_LOGIN,
				BaseRequestUrl.PassportUrl("jx3Login")
			},
			{
				BaseRequestUrl.URL_BIND_EXISTAACCOUNT,
				BaseRequestUrl.PassportUrl("bindExistAccount")
			},
			{
				BaseRequestUrl.URL_CONFIG,
				BaseRequestUrl.PassportUrl("config")
			},
			{
				BaseRequestUrl.URL_SEND_SMS_CAPTURE,
				BaseRequestUrl.PassportUrl("sendSmsCapture")
			},
			{
				BaseRequestUrl.URL_SMS_LOGIN,
				BaseRequestUrl.PassportUrl("smsLogin")
			},
			{
				BaseRequestUrl.URL_UPDATE_CAPTCHA,
				BaseRequestUrl.PassportUrl("updateCaptcha")
			},
			{
				BaseRequestUrl.URL_GET_PLAYER_STATE,
				BaseRequestUrl.PassportUrl("getPlayerState")
			},
			{
				BaseRequestUrl.URL_GET_GAME_LOGIN_LOGOUT,
				BaseRequestUrl.PassportUrl("gameLoginLogout")
			},
			{
				BaseRequestUrl.URL_GET_SSG_TOKEN_LOGIN,
				BaseRequestUrl.PassportUrl("ssgTokenLogin")
			}
		};

		/// <summary>
		/// Keys into s_ServerUrls; a constant without an entry there makes GetURL return an empty
		/// string for it.
		/// </summary>
		public const int URL_LOGIN = 0;

		public const int URL_REGISTER = 1;

		public const int URL_SEND_MSG = 2;

		public const int URL_IS_EXIT_PASSPORT = 3;

		public const int URL_AUTOLOGIN = 4;

		public const int URL_VERIFY_CARDID = 5;

		public const int URL_CREATE_ORDER = 6;

		public const int URL_FORGET_PASSWORD = 7;

		public const int URL_CHANGE_PASSWORD = 8;

		public const int URL_CREATE_QR_CODE = 9;

		public const int URL_BIND_PHONE = 10;

		public const int URL_JX3_LOGIN = 11;

		public const int URL_BIND_EXISTAACCOUNT = 12;

		public const int URL_CONFIG = 13;

		public const int URL_SEND_SMS_CAPTURE = 14;

		public const int URL_SMS_LOGIN = 15;

		public const int URL_UPDATE_CAPTCHA = 16;

		public const int URL_GET_PLAYER_STATE = 17;

		public const int URL_GET_GAME_LOGIN_LOGOUT = 18;

		public const int URL_GET_SSG_TOKEN_LOGIN = 19;

		private static Dictionary<int, string> s_PayChannels = new Dictionary<int, string>
		{
			{
				0,
				"4024"
			},
			{
				1,
				"4023"
			},
			{
				2,
				"4025"
			},
			{
				3,
				"25058"
			}
		};

		private static Dictionary<int, string> s_PayChannelName = new Dictionary<int, string>
		{
			{
				0,
				"wx"
			},
			{
				1,
				"zfb"
			},
			{
				2,
				"qqWallet"
			},
			{
				3,
				"jdPay"
			}
		};

		public const int PAY_WX = 0;

		public const int PAY_ZFB = 1;

		public const int PAY_QQ_WALLET = 2;

		public const int PAY_JD = 3;
	}
}
