/*
 * Sends a VerityNameBean to the card-ID verify URL. On failure the window gets the code and
 * message. On success the current account's certification is saved in UserAccountDB under its
 * passportId, and then the window gets the status.
 */
using System;
using System.Collections.Generic;

namespace RalmeRel
{
	/// <summary>The real-name check: the server's status is 1 for an adult, 0 for a minor.</summary>
	public class VerityNameController
	{
		readonly VerifyNameWindow m_view;

		public VerityNameController(VerifyNameWindow view)
		{
			m_view = view;
		}

		public void GetVerifyCardIDData(VerityNameBean bean)
		{
			PassportNetController.GetInstance().Request(BaseRequestUrl.URL_VERIFY_CARDID, HttpUntil.Instance.GetVerifyCardIDParamstring(bean), delegate(Dictionary<string, object> reply, string text)
			{
				int code = PassportNetController.Code(reply);
				if (code != 1)
				{
					m_view.AuthFail(code, PassportNetController.Msg(reply));
					return;
				}
				Dictionary<string, object> data = (Dictionary<string, object>)reply["data"];
				BrariRixAccountData account = BrariRixAccountData.Instance;
				// With no current account the window is still told of success, but nothing is
				// stored.
				if (account != null)
				{
					account.certification = data["certification"] as string;
					UserAccountDB.Instance.AddAccountData(account.passportId, account);
				}
				// Convert reads the status as any boxed number, such as a long 1.
				m_view.AuthSuccess(Convert.ToInt64(data["status"]), PassportNetController.Msg(reply));
			});
		}
	}
}
