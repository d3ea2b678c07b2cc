/*
 * Holds identity-check request data. The public fields and the private name, card and passport
 * values behind the Get/Set methods are separate storage.
 */
namespace RalmeRel;

public class VerityNameBean
{
	public int clientVersion;

	public string fromid;

	public string deviceId;

	public string loginSequenceId;

	public string channelCode;

	/// <summary>
	/// This field is not the one behind GetPassportID, so SetPassportID("x") leaves passportId
	/// null.
	/// </summary>
	public string passportId;

	public string userName;

	public string identityId;

	public string currPageType;

	public string prePageType;

	public string lastPageType;

	public string loginToken;

	public long loadingTime;

	private string m_Name;

	private string m_CardID;

	private string m_PassportID;

	public string GetName()
	{
		return m_Name;
	}

	public void SetName(string name)
	{
		m_Name = name;
	}

	public string GetCardID()
	{
		return m_CardID;
	}

	public void SetCardID(string cardID)
	{
		m_CardID = cardID;
	}

	public string GetPassportID()
	{
		return m_PassportID;
	}

	public void SetPassportID(string passportID)
	{
		m_PassportID = passportID;
	}
}
