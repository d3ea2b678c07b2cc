namespace RalmeRel;

/// <summary>
/// Fields are public as well as wrapped by accessors, so code can bypass the setters; the setters
/// add no validation.
/// </summary>
public class PassportLoginBean
{
	public string m_Account;

	public string m_Password;

	public string m_Captcha;

	/// <summary>
	/// Null or empty values are stored unchanged.
	/// </summary>
	public void SetAccount(string account)
	{
		m_Account = account;
	}

	public string GetAccount()
	{
		return m_Account;
	}

	public string GetPassword()
	{
		return m_Password;
	}

	public void SetPassword(string password)
	{
		m_Password = password;
	}

	public void SetCaptcha(string captcha)
	{
		m_Captcha = captcha;
	}

	public string GetCaptcha()
	{
		return m_Captcha;
	}
}
