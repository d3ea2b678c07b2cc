/*
 * Phone login in two requests. SendSmsCaptcha asks for a code and gives the view the reply's
 * data.fuzzyMobile. SmsLogin sends the phone and the code and gives the view the reply's data as
 * JSON. Any code other than 1 passes the server's message to the view.
 */
using System.Collections.Generic;
using Google.MiniJSON;

namespace RalmeRel
{
	public class SmsLoginController
	{
		readonly ISmsLoginView m_view;

		public SmsLoginController(ISmsLoginView view)
		{
			m_view = view;
		}

		public void SendSmsCaptcha(string phone)
		{
			PassportNetController.GetInstance().Request(BaseRequestUrl.URL_SEND_SMS_CAPTURE, HttpUntil.Instance.GetSendSmsCaptureParamstring(phone), delegate(Dictionary<string, object> reply, string text)
			{
				if (PassportNetController.Code(reply) == 1)
					m_view.SendSmsCaptchaSuccess(((Dictionary<string, object>)reply["data"])["fuzzyMobile"] as string);
				else
					m_view.SendSmsCaptchaFailure(PassportNetController.Msg(reply));
			});
		}

		public void SmsLogin(string phone, string captcha)
		{
			PassportNetController.GetInstance().Request(BaseRequestUrl.URL_SMS_LOGIN, HttpUntil.Instance.GetSmsLoginParamstring(phone, captcha), delegate(Dictionary<string, object> reply, string text)
			{
				if (PassportNetController.Code(reply) == 1)
					m_view.SmsLoginSuccess(Json.Serialize(reply["data"]));
				else
					m_view.SmsLoginFail(PassportNetController.Msg(reply));
			});
		}
	}
}
