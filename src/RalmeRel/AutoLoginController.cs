/*
 * Sends a saved token to the passport auto-login URL and reports back to the view. On success the
 * view gets the reply's data re-serialized to JSON; on failure it gets the server's message.
 */
using System.Collections.Generic;
using Google.MiniJSON;

namespace RalmeRel
{
	public class AutoLoginController
	{
		readonly IAutoLoginView m_view;

		public AutoLoginController(IAutoLoginView view)
		{
			m_view = view;
		}

		/// <summary>Signs in again with a saved account's token.</summary>
		public void AutoLogin(string token)
		{
			PassportNetController.GetInstance().Request(BaseRequestUrl.URL_AUTOLOGIN, HttpUntil.Instance.GetAutoLoginParamstring(token), delegate(Dictionary<string, object> reply, string text)
			{
				// Code 1 is the only success; every other code goes to AutoLoginFail.
				if (PassportNetController.Code(reply) == 1)
					m_view.AutoLoginSuccess(Json.Serialize(reply["data"]));
				else
					m_view.AutoLoginFail(PassportNetController.Msg(reply));
			});
		}
	}
}
