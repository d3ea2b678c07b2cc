/*
 * Two requests: ResetPasswordRequestForSendMsgNew asks the server to text a RESET_PASSWORD code,
 * and ResetPassword sends a code together with the new password to the change-password URL. Each
 * one passes code 1 to the view as success and any other code as failure.
 */
using System.Collections.Generic;

namespace RalmeRel
{
	/// <summary>Resets the signed-in account's password with a code sent to its phone.</summary>
	public class ReSetPasswordController
	{
		readonly IReSetPwdView m_view;

		public ReSetPasswordController(IReSetPwdView view)
		{
			m_view = view;
		}

		public void ResetPasswordRequestForSendMsgNew()
		{
			GetCaptchaBean bean = new GetCaptchaBean();
			bean.type = "RESET_PASSWORD";
			// The current account's passportId is sent as the phone number, with country code 86
			// always.
			bean.phone = BrariRixAccountData.Instance.passportId;
			bean.countryCode = "86";
			bean.currPageType = "resetPasswordPage";
			bean.prePageType = BaseData.LastPageType;
			bean.clickPos = "resendBtn";
			bean.requestPageType = "SendMsg";
			PassportNetController.GetInstance().Request(BaseRequestUrl.URL_SEND_MSG, HttpUntil.Instance.GetCaptchaParamstring(bean), delegate(Dictionary<string, object> reply, string text)
			{
				// On failure the view gets the code and the callback's text argument, not
				// Msg(reply).
				int code = PassportNetController.Code(reply);
				if (code == 1)
					m_view.SendForGetPasswordSuccess();
				else
					m_view.SendForGetPasswordFail(code, text);
			});
		}

		/// <summary>The session is the login's; the server knows the account by the login token.</summary>
		public void ResetPassword(string captcha, string password, byte[] session)
		{
			ChangePasswordBean bean = new ChangePasswordBean();
			bean.captcha = captcha;
			bean.newPassword = password;
			// The old password is sent empty; only the captcha and the new password carry values.
			bean.oldPassword = "";
			PassportNetController.GetInstance().Request(BaseRequestUrl.URL_CHANGE_PASSWORD, HttpUntil.Instance.GetChangePasswordParamstring(bean), delegate(Dictionary<string, object> reply, string text)
			{
				// Success and failure are split the same way as in the send-code request.
				int code = PassportNetController.Code(reply);
				if (code == 1)
					m_view.ReSetPasswordSuccess();
				else
					m_view.ReSetPasswordFail(code, text);
			});
		}
	}
}
