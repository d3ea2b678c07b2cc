/*
 * Carries the passport id, token, phone and captcha that HttpUntil.GetBindPhoneParamstring reads
 * through these getters into a bind-phone request.
 */
namespace RalmeRel
{
	public class BindPhoneBean
	{
		public void SetPassportId(string passportId)
		{
			this.passportId = passportId;
		}

		public string GetPassportId()
		{
			return this.passportId;
		}

		public void SetToken(string token)
		{
			this.token = token;
		}

		public string GetToken()
		{
			return this.token;
		}

		public void SetPhone(string phone)
		{
			this.phone = phone;
		}

		public string GetPhone()
		{
			return this.phone;
		}

		public void SetCaptcha(string passWord)
		{
			this.captcha = passWord;
		}

		public string GetCaptcha()
		{
			return this.captcha;
		}

		public string GetCountryCode()
		{
			return this.countryCode;
		}

		private string passportId;

		private string token;

		private string phone = "";

		private string captcha = "";

		/// <summary>
		/// Read-only and with no setter, so every bind request sends country code 86.
		/// </summary>
		private readonly string countryCode = "86";
	}
}
