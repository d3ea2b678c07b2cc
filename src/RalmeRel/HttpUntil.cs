/*
 * Builds the signed query strings for the passport requests. Each Get...Paramstring method fills a
 * RequestParams, which keeps its keys sorted, from a bean or from the global BaseData, then calls
 * __GetSign with the encoded parameters; the result is the signature and timestamp followed by the
 * parameters, ready for GetUrlString to append to an address from BaseRequestUrl. Several builders
 * also record the current page type in CacheDataMgr as a side effect. The class has no fields
 * besides the singleton, so every call reads the current global state.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using RalmeRel.Utils;

namespace RalmeRel
{
	public class HttpUntil
	{
		/// <summary>
		/// Returns the one instance created by the static initializer; it holds no state, so every
		/// caller shares it.
		/// </summary>
		public static HttpUntil Instance
		{
			get
			{
				return HttpUntil.s_Instance;
			}
		}

		/// <summary>
		/// Chooses the separator by whether the address already has a query: "base/login" with
		/// "a=1" gives "base/login?a=1", while "base/login?x=2" gives "base/login?x=2&amp;a=1".
		/// </summary>
		public string GetUrlString(string baseUrl, string allParams)
		{
			if (baseUrl.Contains("?"))
			{
				return baseUrl + "&" + allParams;
			}
			else
			{
				return baseUrl + "?" + allParams;
			}
		}

		/// <summary>
		/// Sends only device, page and channel fields and no user name or password; the key order
		/// in the result comes from RequestParams, not from the order of these calls.
		/// </summary>
		public string GetTryPlayParamstring(PassportLoginBean passportLoginBean)
		{
			// RequestParams turns a null or blank value into an empty one, so a missing bean field
			// is still sent as key= and still signed.
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("clientVersion", passportLoginBean.clientVersion);
			requestParams.AddParam("fromid", passportLoginBean.fromid);
			requestParams.AddParam("deviceid", passportLoginBean.deviceId);
			requestParams.AddParam("appVersion", passportLoginBean.appVersion);
			requestParams.AddParam("deviceModel", passportLoginBean.deviceModel);
			requestParams.AddParam("loginSequenceId", passportLoginBean.loginSequenceId);
			requestParams.AddParam("openId", passportLoginBean.openId);
			requestParams.AddParam("currPageType", passportLoginBean.currPageType);
			requestParams.AddParam("prePageType", passportLoginBean.prePageType);
			requestParams.AddParam("platformType", passportLoginBean.platformType);
			requestParams.AddParam("channelCode", passportLoginBean.channelCode);
			requestParams.AddParam("lastPageType", passportLoginBean.lastPageType);
			// The parameter string is rendered twice, once for the signature and once to append;
			// both give the same text because nothing is added between the calls.
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Mixes bean fields with globals: verifyName and verifyIDNumber come from BaseData, set by
		/// VerifyNameWindow when the user confirms, and uiType is BaseData.LoginSwitchType, which
		/// VerifyNameWindow.AuthSuccess sets to 7.
		/// </summary>
		public string GetLoginParamstring(PassportLoginBean passportLoginBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("clientVersion", passportLoginBean.clientVersion);
			requestParams.AddParam("fromid", passportLoginBean.fromid);
			requestParams.AddParam("userName", passportLoginBean.userName);
			requestParams.AddParam("userPassword", passportLoginBean.userPassword);
			requestParams.AddParam("loginType", passportLoginBean.loginType.ToString());
			requestParams.AddParam("deviceid", passportLoginBean.deviceId);
			requestParams.AddParam("appVersion", passportLoginBean.appVersion);
			requestParams.AddParam("deviceModel", passportLoginBean.deviceModel);
			requestParams.AddParam("captcha", passportLoginBean.captchaCode);
			requestParams.AddParam("channelCode", passportLoginBean.channelCode);
			requestParams.AddParam("loginSequenceId", passportLoginBean.loginSequenceId);
			requestParams.AddParam("isWeiguan", passportLoginBean.isWeiguan.ToString());
			requestParams.AddParam("isEditName", passportLoginBean.isEditName.ToString());
			requestParams.AddParam("isEditIDNumber", passportLoginBean.isEditIDNumber.ToString());
			requestParams.AddParam("verifyName", BaseData.VerifyName);
			requestParams.AddParam("verifyIDNumber", BaseData.VerifyIdNumber);
			requestParams.AddParam("loginSwitchType", passportLoginBean.loginSwitch.ToString());
			requestParams.AddParam("currPageType", passportLoginBean.currPageType);
			requestParams.AddParam("prePageType", passportLoginBean.prePageType);
			requestParams.AddParam("lastPageType", passportLoginBean.lastPageType);
			requestParams.AddParam("channelImei", passportLoginBean.channelImei);
			// Concatenating with "" turns the field into text, and a null into an empty string, so
			// AddParam gets a value either way.
			requestParams.AddParam("loginReason", passportLoginBean.loginReason + "");
			requestParams.AddParam("loginReasonMemo", passportLoginBean.loginReasonMemo + "");
			requestParams.AddParam("isAuth", passportLoginBean.isAuth + "");
			// An empty auth time is sent as "0" rather than as an empty value.
			if (StringUtil.isEmpty(passportLoginBean.authTime))
			{
				requestParams.AddParam("authTime", "0");
			}
			else
			{
				requestParams.AddParam("authTime", passportLoginBean.authTime);
			}
			requestParams.AddParam("similarLoginType", passportLoginBean.similarLoginType + "");
			requestParams.AddParam("errorCode", passportLoginBean.errorCode + "");
			requestParams.AddParam("loginScene", passportLoginBean.loginScene);
			requestParams.AddParam("uiType", BaseData.LoginSwitchType.ToString());
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// The phone number arrives as passportId; the country code is fixed at 86 and type
		/// defaults to "LOGIN".
		/// </summary>
		public string GetSendSmsCaptureParamstring(string passportId, string type = "LOGIN")
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("type", type);
			requestParams.AddParam("phone", passportId);
			requestParams.AddParam("countryCode", "86");
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("currPageType", "messageAuthentication");
			requestParams.AddParam("prePageType", BaseData.LastPageType);
			requestParams.AddParam("clickPos", "msgClickBtn");
			requestParams.AddParam("requestPageType", "SendSmsCapture");
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Unlike the password login, the SMS login sends fixed values for the name check,
		/// agreement, auth and reason fields, and takes its previous page from
		/// BaseData.LastPageType.
		/// </summary>
		public string GetSmsLoginParamstring(string passportId, string captcha, string type = "LOGIN")
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("type", type);
			requestParams.AddParam("phone", passportId);
			requestParams.AddParam("countryCode", "86");
			requestParams.AddParam("captcha", captcha);
			requestParams.AddParam("loginSequenceId", BaseData.loginSequenceId);
			requestParams.AddParam("isWeiguan", BaseData.IsWeiguan.ToString());
			requestParams.AddParam("isEditName", "1");
			requestParams.AddParam("isEditIDNumber", "1");
			requestParams.AddParam("verifyName", "");
			requestParams.AddParam("verifyIDNumber", "");
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			// The switch type depends on the platform's IsMsgDirectMode: 10001 when it is set, 101
			// otherwise.
			requestParams.AddParam("loginSwitchType", (CPlatformSdk.GetInstance().IsMsgDirectMode ? 10001 : 101).ToString());
			requestParams.AddParam("agreeAgreement", "1");
			requestParams.AddParam("currPageType", "loginCaptcha");
			requestParams.AddParam("prePageType", BaseData.LastPageType);
			requestParams.AddParam("sendType", "2");
			requestParams.AddParam("isAuth", "2");
			requestParams.AddParam("loginReason", "2");
			requestParams.AddParam("loginReasonMemo", "手机动态码登录");
			requestParams.AddParam("loginScene", "SMS_PAGE");
			// openId is added only when the platform login args exist; otherwise the key is absent
			// from both the signature and the query.
			if (CPlatformSdk.GetInstance().m_LoginData.args != null)
			{
				requestParams.AddParam("openId", CPlatformSdk.GetInstance().m_LoginData.args.openId);
			}
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Exchanges a grant token for a login, with loginType "2" and fixed page and scene values.
		/// </summary>
		public string GetSsgTokenLoginParamString(string ssgToken)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("loginType", "2");
			requestParams.AddParam("grantToken", ssgToken);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("currPageType", "loginPage");
			requestParams.AddParam("prePageType", "autoLoginPage");
			requestParams.AddParam("channelImei", BaseData.GetChannelImei);
			requestParams.AddParam("uiType", "2");
			requestParams.AddParam("loginScene", "SSGTOKEN_LOGIN");
			if (CPlatformSdk.GetInstance().m_LoginData.args != null)
			{
				requestParams.AddParam("openId", CPlatformSdk.GetInstance().m_LoginData.args.openId);
			}
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Like GetTryPlayParamstring but with userName and userPassword and without platformType;
		/// every value comes from the Jx3LoginBean.
		/// </summary>
		public string GetJw3LoginParamstring(Jx3LoginBean jx3LoginBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("clientVersion", jx3LoginBean.clientVersion);
			requestParams.AddParam("fromid", jx3LoginBean.fromid);
			requestParams.AddParam("userName", jx3LoginBean.userName);
			requestParams.AddParam("userPassword", jx3LoginBean.userPassword);
			requestParams.AddParam("deviceid", jx3LoginBean.deviceId);
			requestParams.AddParam("appVersion", jx3LoginBean.appVersion);
			requestParams.AddParam("deviceModel", jx3LoginBean.deviceModel);
			requestParams.AddParam("channelCode", jx3LoginBean.channelCode);
			requestParams.AddParam("loginSequenceId", jx3LoginBean.loginSequenceId);
			requestParams.AddParam("openId", jx3LoginBean.openId);
			requestParams.AddParam("currPageType", jx3LoginBean.currPageType);
			requestParams.AddParam("prePageType", jx3LoginBean.prePageType);
			requestParams.AddParam("lastPageType", jx3LoginBean.lastPageType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// One of the smallest parameter sets: app id, passport client version and device id.
		/// </summary>
		public string GetConfigParamstring()
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Builds the token-based automatic login; isAuth, authTime and errorCode are always "1",
		/// "0" and "0" here.
		/// </summary>
		public string GetAutoLoginParamstring(string token)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("token", token);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			// KAI_XIN_SWITCH "2" switches the page types and sends BaseData.LoginSwitchType; any
			// other value, null included since "2".Equals(null) is false, sends the autoLoginPage
			// and ssbackPage pair and "0".
			requestParams.AddParam("currPageType", "2".Equals(BaseData.KAI_XIN_SWITCH) ? "ssgPage" : "autoLoginPage");
			requestParams.AddParam("prePageType", "2".Equals(BaseData.KAI_XIN_SWITCH) ? "ss_fu_page" : "ssbackPage");
			requestParams.AddParam("loginSwitchType", "2".Equals(BaseData.KAI_XIN_SWITCH) ? BaseData.LoginSwitchType.ToString() : "0");
			requestParams.AddParam("channelImei", BaseData.GetChannelImei);
			requestParams.AddParam("isAuth", "1");
			requestParams.AddParam("authTime", "0");
			requestParams.AddParam("errorCode", "0");
			string loginScene;
			// Scene choice: "2" gives SSG_AUTOLOGIN, "3" gives MEMBERSHIP_AUTOLOGIN, anything else
			// COMMON_AUTOLOGIN; so "3" changes only this value and the page fields above keep
			// their default form.
			if ("2".Equals(BaseData.KAI_XIN_SWITCH))
			{
				loginScene = "SSG_AUTOLOGIN";
			}
			else if ("3".Equals(BaseData.KAI_XIN_SWITCH))
			{
				loginScene = "MEMBERSHIP_AUTOLOGIN";
			}
			else
			{
				loginScene = "COMMON_AUTOLOGIN";
			}
			requestParams.AddParam("loginScene", loginScene);
			if (CPlatformSdk.GetInstance().m_LoginData.args != null)
			{
				requestParams.AddParam("openId", CPlatformSdk.GetInstance().m_LoginData.args.openId);
			}
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Records currPageType in CacheDataMgr as the back page while building the string, so the
		/// cache changes even if the request is never sent. The RegisterBean and GetCaptchaBean
		/// overloads send the same keys.
		/// </summary>
		public string GetCaptchaParamstring(RegisterBean registerBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("type", registerBean.type);
			requestParams.AddParam("phone", registerBean.phone);
			requestParams.AddParam("countryCode", registerBean.countryCode);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("currPageType", registerBean.currPageType);
			requestParams.AddParam("prePageType", registerBean.prePageType);
			requestParams.AddParam("clickPos", registerBean.clickPos);
			requestParams.AddParam("requestPageType", registerBean.requestPageType);
			CacheDataMgr.cacheDataMgr.SetBackPageType(registerBean.currPageType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		public string GetCaptchaParamstring(GetCaptchaBean getCaptchaBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString() + "");
			requestParams.AddParam("type", getCaptchaBean.type);
			requestParams.AddParam("phone", getCaptchaBean.phone);
			requestParams.AddParam("countryCode", getCaptchaBean.countryCode);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("currPageType", getCaptchaBean.currPageType);
			requestParams.AddParam("prePageType", getCaptchaBean.prePageType);
			requestParams.AddParam("clickPos", getCaptchaBean.clickPos);
			requestParams.AddParam("requestPageType", getCaptchaBean.requestPageType);
			CacheDataMgr.cacheDataMgr.SetBackPageType(getCaptchaBean.currPageType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Sends the same keys as the GetCaptchaBean overload of GetCaptchaParamstring, with the
		/// same CacheDataMgr side effect.
		/// </summary>
		public string GetBindPhoneCaptchaParamstring(GetCaptchaBean getCaptchaBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("type", getCaptchaBean.type);
			requestParams.AddParam("phone", getCaptchaBean.phone);
			requestParams.AddParam("countryCode", getCaptchaBean.countryCode);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("currPageType", getCaptchaBean.currPageType);
			requestParams.AddParam("prePageType", getCaptchaBean.prePageType);
			requestParams.AddParam("clickPos", getCaptchaBean.clickPos);
			requestParams.AddParam("requestPageType", getCaptchaBean.requestPageType);
			CacheDataMgr.cacheDataMgr.SetBackPageType(getCaptchaBean.currPageType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Account registration: loginReason is fixed at "1" and registerType at
		/// NORMAL_ACCOUNT_REGISTER, while the verification name and ID come from BaseData as in
		/// GetLoginParamstring.
		/// </summary>
		public string GetRegisterParamstring(RegisterBean registerBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("userName", registerBean.userName);
			requestParams.AddParam("password", registerBean.password);
			requestParams.AddParam("captcha", registerBean.captcha);
			requestParams.AddParam("session", registerBean.session);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("loginSequenceId", BaseData.loginSequenceId);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("isWeiguan", BaseData.IsWeiguan.ToString());
			requestParams.AddParam("isEditName", registerBean.isEditName);
			requestParams.AddParam("isEditIDNumber", registerBean.isEditIDNumber);
			requestParams.AddParam("verifyName", BaseData.VerifyName);
			requestParams.AddParam("verifyIDNumber", BaseData.VerifyIdNumber);
			requestParams.AddParam("agreeAgreement", registerBean.agreeAgreement);
			requestParams.AddParam("loginSwitchType", registerBean.loginSwitchType);
			requestParams.AddParam("currPageType", registerBean.currPageType);
			requestParams.AddParam("prePageType", registerBean.prePageType);
			requestParams.AddParam("lastPageType", registerBean.lastPageType);
			requestParams.AddParam("channelImei", BaseData.GetChannelImei);
			requestParams.AddParam("loginReason", "1");
			requestParams.AddParam("registerType", "NORMAL_ACCOUNT_REGISTER");
			requestParams.AddParam("isAuth", registerBean.isAuth.ToString());
			requestParams.AddParam("loginScene", registerBean.loginScene + "");
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Sends the given id under userName with only the app, version and device fields.
		/// </summary>
		public string GetIsExitPassportCallParamstring(string passportId)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("userName", passportId);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// passportId, userName and identityId come straight from the bean; VerifyNameWindow fills
		/// userName with the real name and identityId with the 18-character ID number.
		/// </summary>
		public string GetVerifyCardIDParamstring(VerityNameBean verityNameBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("loginToken", verityNameBean.loginToken);
			requestParams.AddParam("deviceid", verityNameBean.deviceId);
			requestParams.AddParam("loginSequenceId", verityNameBean.loginSequenceId);
			requestParams.AddParam("passportId", verityNameBean.passportId);
			requestParams.AddParam("userName", verityNameBean.userName);
			requestParams.AddParam("identityId", verityNameBean.identityId);
			requestParams.AddParam("loadingTime", verityNameBean.loadingTime.ToString());
			requestParams.AddParam("currPageType", verityNameBean.currPageType);
			requestParams.AddParam("prePageType", verityNameBean.prePageType);
			requestParams.AddParam("lastPageType", verityNameBean.lastPageType);
			CacheDataMgr.cacheDataMgr.SetBackPageType(verityNameBean.currPageType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// QR-code order: adds confirmPayType, defaulting to WECHAT_CONFIRM_PAY, and sends
		/// paySwitch "1", dynaPay "2" and clickPos submitBtn; payChannel is taken from the bean as
		/// is.
		/// </summary>
		public string GetCreateQrCodeParamstring(OrderBean orderBean, string confirmPayType = "WECHAT_CONFIRM_PAY")
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", orderBean.deviceId);
			requestParams.AddParam("price", orderBean.price);
			requestParams.AddParam("backurl", orderBean.backurl);
			requestParams.AddParam("orderType", orderBean.orderType);
			requestParams.AddParam("orderTraceNo", orderBean.orderTraceNo);
			requestParams.AddParam("loginToken", orderBean.loginToken);
			requestParams.AddParam("currPageType", orderBean.currPageType);
			requestParams.AddParam("prePageType", orderBean.prePageType);
			requestParams.AddParam("payChannel", orderBean.payChannel);
			requestParams.AddParam("confirmPayType", confirmPayType);
			requestParams.AddParam("paySwitch", "1");
			requestParams.AddParam("dynaPay", "2");
			requestParams.AddParam("clickPos", "submitBtn");
			requestParams.AddParam("uiType", BaseData.GetUiType);
			requestParams.AddParam("changeMonthlySequenceId", BaseData.changeMonthlySequenceId);
			requestParams.AddParam("direct", "0");
			CacheDataMgr.cacheDataMgr.SetBackPageType(orderBean.currPageType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Differs from GetCreateQrCodeParamstring only in its fixed fields: no confirmPayType,
		/// paySwitch "3", dynaPay "1" and clickPos submitBtnJpay.
		/// </summary>
		public string GetCreateOrderParamstring(OrderBean orderBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", orderBean.deviceId);
			requestParams.AddParam("price", orderBean.price);
			requestParams.AddParam("backurl", orderBean.backurl);
			requestParams.AddParam("orderType", orderBean.orderType);
			requestParams.AddParam("orderTraceNo", orderBean.orderTraceNo);
			requestParams.AddParam("loginToken", orderBean.loginToken);
			requestParams.AddParam("currPageType", orderBean.currPageType);
			requestParams.AddParam("prePageType", orderBean.prePageType);
			requestParams.AddParam("payChannel", orderBean.payChannel);
			requestParams.AddParam("paySwitch", "3");
			requestParams.AddParam("dynaPay", "1");
			requestParams.AddParam("clickPos", "submitBtnJpay");
			requestParams.AddParam("uiType", BaseData.GetUiType);
			requestParams.AddParam("changeMonthlySequenceId", BaseData.changeMonthlySequenceId);
			requestParams.AddParam("direct", "0");
			CacheDataMgr.cacheDataMgr.SetBackPageType(orderBean.currPageType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Password reset needs only the phone and captcha besides the common fields; no login
		/// token is sent.
		/// </summary>
		public string GetForgotPasswordParamstring(ForgotPasswordBean forgotPasswordBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("phone", forgotPasswordBean.phone);
			requestParams.AddParam("captcha", forgotPasswordBean.captcha);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// The login token comes from BaseData rather than from the bean.
		/// </summary>
		public string GetChangePasswordParamstring(ChangePasswordBean changePasswordBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("oldPassword", changePasswordBean.oldPassword);
			requestParams.AddParam("newPassword", changePasswordBean.newPassword);
			requestParams.AddParam("captcha", changePasswordBean.captcha);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("loginToken", BaseData.loginToken);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Reads the bean through its getters, so the country code is always 86; the page fields
		/// are fixed to the login page and the bind popup.
		/// </summary>
		public string GetBindPhoneParamstring(BindPhoneBean bindPhoneBean)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("passportId", bindPhoneBean.GetPassportId());
			requestParams.AddParam("phone", bindPhoneBean.GetPhone());
			requestParams.AddParam("token", bindPhoneBean.GetToken());
			requestParams.AddParam("captcha", bindPhoneBean.GetCaptcha());
			requestParams.AddParam("countryCode", bindPhoneBean.GetCountryCode());
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("lastPageType", "loginPage");
			requestParams.AddParam("currPageType", "mobileBindPopupWindow");
			requestParams.AddParam("prePageType", "loginPage");
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// The user id goes out under the key account, not phone or passportId.
		/// </summary>
		public string GetUpdateCaptchaParamstring(string passportId)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("countryCode", "86");
			requestParams.AddParam("account", passportId);
			requestParams.AddParam("channelCode", BaseData.ChannelType);
			requestParams.AddParam("deviceid", BaseData.DEVICE_ID);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		public string GetPlaterStateParamstring(string passportId)
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			requestParams.AddParam("passportId", passportId);
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// GetGameLoginParamstring and GetGameLogoutParamstring send the same two keys; only the
		/// timestamp inside the signature tells two calls apart.
		/// </summary>
		public string GetGameLoginParamstring()
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		public string GetGameLogoutParamstring()
		{
			RequestParams requestParams = new RequestParams();
			requestParams.AddParam("fromid", BaseData.m_strAppId);
			requestParams.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			return this.__GetSign("GET", requestParams.GetString()) + requestParams.GetString();
		}

		/// <summary>
		/// Every builder passes "GET", so methodType leads the hashed text for all requests. The
		/// returned string ends with the same timestamp that was hashed, so the query carries
		/// exactly the value that was signed.
		/// </summary>
		private string __GetSign(string methodType, string strSign)
		{
			// The parameters and the timestamp are signed; the caller appends the parameters after the sign.
			string timestamp = "&timestamp=" + StringUtil.DateTimeToTimeStamp();
			// A blank parameter string signs only the timestamp; otherwise the timestamp goes
			// after the parameters, which already start with &.
			bool isEmptyOrWhiteSpace = string.IsNullOrWhiteSpace(strSign);
			if (!isEmptyOrWhiteSpace)
			{
				strSign = strSign + timestamp;
			}
			else
			{
				strSign = timestamp;
			}
			Console.WriteLine("sssdt " + strSign);
			// Sorts the single characters of the whole string, not the parameters: for "&a=1" the
			// sorted text is "&1=a", since '&' < '1' < '=' < 'a' in character code.
			char[] array = strSign.ToCharArray();
			Array.Sort<char>(array);
			// MD5 over the method, the sorted characters and a fixed trailing string, encoded as
			// UTF-8; the result is also stored in BaseData.sign, which thus holds the signature
			// last produced here.
			string result = new string(MD5.md5(methodType + new string(array) + "<SIGN_SALT>", Encoding.UTF8).ToCharArray());
			BaseData.sign = result;
			// Example: params "&a=1" give "sign=" + hash + "&timestamp=" + time, and the caller
			// then appends "&a=1".
			return "sign=" + result + timestamp;
		}

		/// <summary>
		/// Adds seven keys shared by many requests, all from BaseData. AddParam throws on a key
		/// already present, so this must not be combined with a builder that adds any of these keys
		/// itself.
		/// </summary>
		private void __AddCommonParams(RequestParams paramsString)
		{
			paramsString.AddParam("fromid", BaseData.m_strAppId);
			paramsString.AddParam("clientVersion", BaseData.CLIENT_PASSPORT_VERSION.ToString());
			paramsString.AddParam("deviceid", BaseData.DEVICE_ID);
			paramsString.AddParam("channelCode", BaseData.ChannelType);
			paramsString.AddParam("loginSequenceId", BaseData.loginSequenceId);
			paramsString.AddParam("appVersion", BaseData.CLIENT_APP_VERSION);
			paramsString.AddParam("deviceModel", BaseData.DEVICE_NAME);
		}

		/// <summary>
		/// Reads the whole response body as UTF-8 text and returns it.
		/// </summary>
		public string GetResponseJson(HttpWebResponse response)
		{
			StreamReader streamReader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
			return streamReader.ReadToEnd();
		}

		/// <summary>
		/// For login sources 30001003 and 30001004, or when MiText() returns 1, the platform login
		/// args' device id replaces BaseData.DEVICE_ID, so every later builder that reads DEVICE_ID
		/// sends it too; otherwise the stored id is returned unchanged.
		/// </summary>
		public string GetDeviceId()
		{
			string result = BaseData.DEVICE_ID;
			if (CPlatformSdk.GetInstance().GetLoginSource() == 30001003 || CPlatformSdk.GetInstance().GetLoginSource() == 30001004 || CPlatformSdk.GetInstance().MiText() == 1)
			{
				string deviceId = CPlatformSdk.GetInstance().m_LoginData.args.deviceId;
				BaseData.DEVICE_ID = deviceId;
				result = deviceId;
			}
			return result;
		}

		/// <summary>
		/// Built by the static initializer and never reassigned, so Instance is never null.
		/// </summary>
		private static HttpUntil s_Instance = new HttpUntil();
	}
}
