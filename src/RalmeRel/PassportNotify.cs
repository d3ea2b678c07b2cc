/*
 * Static relays from window outcomes to PassportSDK.Callback. Binding cancel is only logged and
 * never reaches the callback.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RalmeRel
{
	/// <summary>Hands the passport windows' results to the KS SDK's callback.</summary>
	public static class PassportNotify
	{
		public const int CANCEL_CODE = -2;

		public static void OnLoginSuccess(BrariRixAccountData data)
		{
			PassportSDK.Callback.OnLoginSuccess(data.uid, data.token, data.isLoginByQrCode);
		}

		public static void OnLoginCancel()
		{
			PassportSDK.Callback.OnLoginCancel(CANCEL_CODE, "login canceled");
		}

		public static void OnBindCancel()
		{
			Debug.Log("Passport: phone binding canceled");
		}

		public static void OnLogout()
		{
			// Local user state is cleared before the SDK is told that logout has finished.
			UserInfo.Instance().Logout();
			PassportSDK.Callback.OnLogoutFinish();
		}

		public static void OnPayCancel()
		{
			PassportSDK.Callback.OnPayCancel();
		}

		/// <summary>resultCode 1 is a paid order; any other, a failed one.</summary>
		public static void OnPayFinish(object result)
		{
			Dictionary<string, object> dict = result as Dictionary<string, object>;
			// resultCode must be a boxed int, as UpdateOrderStatus passes it. A null, a
			// non-dictionary or a missing key counts as a failed pay.
			if (dict != null && dict.ContainsKey("resultCode") && (int)dict["resultCode"] == 1)
				PassportSDK.Callback.OnPaySuccess();
			else
				PassportSDK.Callback.OnPayFail();
		}
	}
}
