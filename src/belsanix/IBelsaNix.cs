/*
 * Interface for an event-reporting component. Callers report device, account, role, payment,
 * mission, currency, item, scan, init and login events through its methods, and several of these
 * have an overload that takes an extra Dictionary of attributes. It also exposes the current Role,
 * a settable headerAttr dictionary and a generic Send for any BaseInfo. Quiet and EndQuiet form a
 * pair matching IQuietableMessageSender.
 */
using System;
using System.Collections.Generic;

namespace belsanix
{
	public interface IBelsaNix
	{
        /// <summary>
        /// Only a getter is declared, so callers cannot assign the role through this interface.
        /// </summary>
        RoleInfo Role { get; }

        void OnDeviceConnect();

		void OnAccountLogin(string accountId);

		void OnAccountLogin(string accountId, Dictionary<string, object> ext);

		void OnAccountLogout();

		void OnRoleLogin(RoleInfo role);

		void OnRoleLogin(RoleInfo role, Dictionary<string, object> ext);

		void OnRoleLogout();

		void OnResume();

		void OnPause();

		void OnEvent(string eventId, string eventDesc);

		void OnEvent(CustomEvent customEvent);

		void OnRoleLevelUp(int roleLevel);

		void OnRoleLevelUp(int roleLevel, Dictionary<string, object> ext);

		void OnPayFinish(PayInfo payInfo);

		void OnMissionBegin(MissionInfo missionInfo);

		void OnMissionSuccess(MissionInfo missionInfo);

		void OnMissionFail(MissionInfo missionInfo);

		void OnVirtualCurrencyGain(VirtualCurrencyGainInfo virtualCurrencyGainInfo);

		/// <summary>
		/// Takes a tradeNo alongside the currency info, tying the gain to a purchase order.
		/// </summary>
		void OnVirtualCurrencyGainForPurchased(VirtualCurrencyInfo virtualCurrencyInfo, string tradeNo);

		void OnVirtualCurrencyConsume(VirtualCurrencyConsumeInfo virtualCurrencyConsumeInfo);

		void OnItemGain(ItemGainInfo itemGainInfo);

		void OnItemConsume(ItemConsumeInfo itemConsumeInfo);

		void OnGameLoadResource();

		void OnGameLoadConfig();

		void OnOpenAnnouncement();

		void OnCloseAnnouncement();

		void OnNewUserMission();

		/// <summary>
		/// The two overloads differ in shape: one takes a scene, the other an account id plus phone
		/// info.
		/// </summary>
		void onScanResultSuccess(string scene);

		void onScanResultSuccess(string accountId, Dictionary<string, object> phoneInfo);

		/// <summary>
		/// Failure overloads also differ: scene and code, or code and message plus phone info.
		/// </summary>
		void onScanResultFail(string scene, string msgCode);

		void onScanResultFail(string msgCode, string msg, Dictionary<string, object> phoneInfo);

		void onClickDownloadLink(Dictionary<string, object> phoneInfo);

		void onRoleRegister(RoleInfo roleInfo);

		void onBtSelectProduct(string productId);

		/// <summary>
		/// All five order-result arguments are strings, including the creation code.
		/// </summary>
		void onBtGameCreateOrderResult(string productId, string state, string gameTradeNo, string nOrderCreateCode, string szOrderCreateMsg);

		void OnPrivateFunCodeUse(FunCodeInfo funCodeInfo);

		void OnPublicFunCodeUse(FunCodeInfo funCodeInfo);

		void AddAttribute(Dictionary<string, object> attribute);

		void OnBtPayOrderCancel(PayInfo payInfo);

		void OnBtPayFail(PayInfo payInfo);

		void OnBtPayOther(PayInfo payInfo);

		void OnBtPayProgress(PayInfo payInfo);

		/// <summary>
		/// These four also take a PayResult, unlike the OnBtPay methods, which take only a PayInfo.
		/// </summary>
		void OnPaySuccess(PayInfo payInfo, PayResult payResult);

		void OnPayFail(PayInfo payInfo, PayResult payResult);

		void OnPayCancel(PayInfo payInfo, PayResult payResult);

		void onPayOthers(PayInfo payInfo, PayResult payResult);

		void onBtGameXgPay(String gameTradeNo);

		void onRegister(RoleInfo roleInfo);

		void onAccountRegister(string accountId, Dictionary<string, object> ext);

		void login();

		void onPay();

		void onPushMessage(PushInfo pushInfo);

		void onScanStart();

		void onInitStart();

		void onInitFail(int code, string msg, string channelCode);

		void onInitSuccess(int code, string msg, string channelCode);

		void onLoginSuccess(int code, string authInfo);

		void onLoginFail(int code, string msg, string channelCode);

		void onLoginCancel(int code, string msg);

		void onLogoutFinish(int code, string msg);

        /// <summary>
        /// Settable, so the whole header dictionary can be replaced as well as edited.
        /// </summary>
        Dictionary<string, object> headerAttr { get; set; }

        void Send(BaseInfo baseInfo);

        /// <summary>
        /// Quiet and EndQuiet are meant to be used as a pair.
        /// </summary>
        void Quiet();

        void EndQuiet();
    }
}
