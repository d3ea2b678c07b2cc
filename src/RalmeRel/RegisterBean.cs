/*
 * Carries registration data in two unconnected layers: public fields such as phone, password and
 * countryCode, and private m_ fields read and written only through Get/Set methods. Setting phone
 * directly leaves GetPhone() returning null, so writer and reader must use the same layer.
 */
namespace RalmeRel;

public class RegisterBean
{
	public string type;

	public string phone;

	public string countryCode;

	public string currPageType;

	public string prePageType;

	public string clickPos;

	public string requestPageType;

	public string userName;

	public string password;

	public string captcha;

	public string session;

	/// <summary>
	/// isEditName, isEditIDNumber and agreeAgreement are strings in this class, while isAuth below
	/// is an int that defaults to 0.
	/// </summary>
	public string isEditName;

	public string isEditIDNumber;

	public string agreeAgreement;

	public string loginSwitchType;

	public string lastPageType;

	public string loginScene;

	public int isAuth;

	private string m_Password;

	private string m_Email;

	private string m_Phone;

	private string m_VerifCode;

	private string m_CountryCode;

	private string m_PassportId;

	private bool m_bProtocol;

	public string GetPassword()
	{
		return m_Password;
	}

	public void SetPassword(string password)
	{
		m_Password = password;
	}

	public string GetEmail()
	{
		return m_Email;
	}

	public void SetEmail(string email)
	{
		m_Email = email;
	}

	public string GetPhone()
	{
		return m_Phone;
	}

	public void SetPhone(string phone)
	{
		m_Phone = phone;
	}

	public string GetVerifCode()
	{
		return m_VerifCode;
	}

	public void SetVerifCode(string verifCode)
	{
		m_VerifCode = verifCode;
	}

	public string GetCountryCode()
	{
		return m_CountryCode;
	}

	public void SetCountryCode(string countryCode)
	{
		m_CountryCode = countryCode;
	}

	public string GetPassportId()
	{
		return m_PassportId;
	}

	/// <summary>
	/// Unlike its neighbours this setter begins with a lowercase s, and callers must use the name
	/// as written.
	/// </summary>
	public void setPassportId(string passportId)
	{
		m_PassportId = passportId;
	}

	public bool IsProtocol()
	{
		return m_bProtocol;
	}

	public void SetProtocol(bool protocol)
	{
		m_bProtocol = protocol;
	}
}
