/*
 * Collects login request data in public string and int fields, plus account, password and captcha
 * values behind Get/Set pairs. Unset ints read as 0 and unset strings as null.
 */
namespace RalmeRel;

public class PassportLoginBean
{
	public string clientVersion;

	public string fromid;

	public string deviceId;

	public string appVersion;

	public string deviceModel;

	public string loginSequenceId;

	public string openId;

	public string currPageType;

	public string prePageType;

	public string platformType;

	public string channelCode;

	public string lastPageType;

	public string userName;

	public string userPassword;

	public string captchaCode;

	public string channelImei;

	public string loginReasonMemo;

	public string authTime;

	public string loginScene;

	public int loginType;

	public int isWeiguan;

	public int isEditName;

	public int isEditIDNumber;

	public int loginSwitch;

	public int loginReason;

	public int isAuth;

	public int similarLoginType;

	public int errorCode;

	/// <summary>
	/// These three fields are public, so direct assignment and SetAccount, SetPassword or
	/// SetCaptcha write the same storage, which is separate from userName, userPassword and
	/// captchaCode.
	/// </summary>
	public string m_Account;

	public string m_Password;

	public string m_Captcha;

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
