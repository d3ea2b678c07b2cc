/*
 * Declares the outcome notifications an implementing class receives, with one method per outcome.
 * Most operations report through a Success and Fail pair, where failures carry an int code and a
 * message string. A few report every outcome through one method with a code, such as
 * OnGetBindInfoByUid, OnAnnounceResult and OnProductsInfo. An implementer must supply every
 * method, even for features it does not use.
 */
using System.Collections.Generic;

namespace ZALRARIX
{
	public interface ICallback
	{
		void OnInitSuccess();

		/// <summary>
		/// Init and login failures carry a channelCode string beside code and msg; no other failure
		/// method does.
		/// </summary>
		void OnInitFail(int code, string msg, string channelCode);

		void OnLoginSuccess(string authInfo);

		void OnLoginFail(int code, string msg, string channelCode);

		void OnLoginCancel();

		void OnLogoutSuccess();

		void OnLogoutFail(int code, string msg);

		/// <summary>
		/// All five payment methods take the same PayResult type, so the method that is called is
		/// what tells the outcome.
		/// </summary>
		void OnPaySuccess(PayResult payResult);

		void OnPayFail(PayResult payResult);

		void OnPayCancel(PayResult payResult);

		void OnPayOthers(PayResult payResult);

		void OnPayProgress(PayResult payResult);

		void OnExit();

		void OnNoChannelExit();

		void OnExchangeGiftCodeSuccess();

		void OnExchangeGiftCodeFail(int code, string msg);

		void OnSendBindCaptchaSuccess();

		void OnSendBindCaptchaFail(int code, string msg);

		void OnBindMobileSuccess();

		void OnBindMobileFail(int code, string msg);

		void OnShareSuccess();

		/// <summary>
		/// Unlike the code-and-message failures, a share failure arrives as a single string.
		/// </summary>
		void OnShareFail(string errorInfoStr);

		void OnXGGenericCallBack(int code, string methodName, string result);

		void OnDoFreshQuestionnaire(string questionnaireName);

		void OnDoFinishQuestionnaire(string giftInfo);


		void OnGetBindInfoByUid(int code, string msg);

		void OnGetBindInfoByMobile(int code, string msg);

		void OnRequestPermissionSuccess(string permissionName);

		void OnRequestPermissionFail(int code, string permissionName);

		void OnAnnounceResult(int code, string msg, Dictionary<string, object> result);

		void OnProductsInfo(int code, string msg, List<ProductInfo> result);

		void OnAddMask();

		void OnRemoveMask();

		void OnHeadsetAvailable(bool isAvailable);

		void OnGetAccountBehaviorSuccess(string jsonData);

		void OnGetAccountBehaviorFail(int code, string msg);

		void OnGetAccountInfoSuccess(string jsonStr);

		void OnGetAccountInfoFail(int code, string msg);

		void OnBindAccountSuccess();

		void OnBindAccountFail(int code, string msg);

		void OnUnbindAccountSuccess();

		void OnUnbindAccountFail(int code, string msg);

		void OnGetIPRegionSuccess(Dictionary<string, string> regionData);

		void OnGetIPRegionFail(int code, string msg);

		void OnFillAgeSuccess(string ageString);

		void OnFillAgeCancel();

		void OnEnterGameStoreSuccess(string ageString);

		void OnEnterGameStoreFail();
	}
}
