/*
 * Holds a password-reset request in four private fields reached only through Get/Set pairs that
 * store values unchanged. GetIsPhone returns false until SetIsPhone(true) is called.
 */
namespace RalmeRel;

public class ReSetPasswordBean
{
	private string m_PassportId;

	private string m_NewPassword;

	private bool m_bIsPhone;

	private string m_Captcha;

	public void SetPassportId(string passportId)
	{
		m_PassportId = passportId;
	}

	public string GetPassportId()
	{
		return m_PassportId;
	}

	public void SetNewPassword(string newPassword)
	{
		m_NewPassword = newPassword;
	}

	public string GetNewPassword()
	{
		return m_NewPassword;
	}

	public void SetIsPhone(bool isPhone)
	{
		m_bIsPhone = isPhone;
	}

	public bool GetIsPhone()
	{
		return m_bIsPhone;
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
