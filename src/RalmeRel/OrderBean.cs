/*
 * Holds one payment order's data as plain strings, with no validation or conversion. Every value,
 * price and amount included, is kept as text exactly as assigned, and unset members stay null. Two
 * independent stores sit side by side. One is the public fields such as price, deviceId and
 * orderNumber. The other is the private m_ fields, which are reached only through same-named
 * properties such as Price.
 */
namespace RalmeRel;

public class OrderBean
{
	public string deviceId;

	/// <summary>
	/// This field and the Price property do not share storage: setting order.price = "6" leaves
	/// Price null, so a reader must use whichever one the writer filled.
	/// </summary>
	public string price;

	public string backurl;

	public string orderType;

	public string orderTraceNo;

	public string loginToken;

	public string currPageType;

	public string prePageType;

	public string payChannel;

	public string orderNumber;

	public string product_id;

	public string product_no;

	/// <summary>
	/// These are the private backing fields for the properties below, and each setter stores its
	/// value unchanged, null or empty included.
	/// </summary>
	private string m_ChannelId;

	private string m_PassportId;

	private string m_ProductId;

	private string m_ProductName;

	private string m_ProductDec;

	private string m_ProductTitle;

	private string m_Price;

	private string m_Amount;

	private string m_ServerId;

	private string m_RoleId;

	private string m_RoleName;

	private string m_Ext;

	private string m_GameTradNo;

	private string m_Width;

	private string m_Height;

	private string m_Format;

	public string ChannelId
	{
		get
		{
			return m_ChannelId;
		}
		set
		{
			m_ChannelId = value;
		}
	}

	public string PassportId
	{
		get
		{
			return m_PassportId;
		}
		set
		{
			m_PassportId = value;
		}
	}

	public string ProductId
	{
		get
		{
			return m_ProductId;
		}
		set
		{
			m_ProductId = value;
		}
	}

	public string ProductName
	{
		get
		{
			return m_ProductName;
		}
		set
		{
			m_ProductName = value;
		}
	}

	public string ProductDec
	{
		get
		{
			return m_ProductDec;
		}
		set
		{
			m_ProductDec = value;
		}
	}

	public string ProductTitle
	{
		get
		{
			return m_ProductTitle;
		}
		set
		{
			m_ProductTitle = value;
		}
	}

	public string Price
	{
		get
		{
			return m_Price;
		}
		set
		{
			m_Price = value;
		}
	}

	public string Amount
	{
		get
		{
			return m_Amount;
		}
		set
		{
			m_Amount = value;
		}
	}

	public string ServerId
	{
		get
		{
			return m_ServerId;
		}
		set
		{
			m_ServerId = value;
		}
	}

	public string RoleId
	{
		get
		{
			return m_RoleId;
		}
		set
		{
			m_RoleId = value;
		}
	}

	public string RoleName
	{
		get
		{
			return m_RoleName;
		}
		set
		{
			m_RoleName = value;
		}
	}

	public string Ext
	{
		get
		{
			return m_Ext;
		}
		set
		{
			m_Ext = value;
		}
	}

	public string GameTradNo
	{
		get
		{
			return m_GameTradNo;
		}
		set
		{
			m_GameTradNo = value;
		}
	}

	/// <summary>
	/// Width, Height and Format are strings like the rest, so the caller must parse them before any
	/// numeric use.
	/// </summary>
	public string Width
	{
		get
		{
			return m_Width;
		}
		set
		{
			m_Width = value;
		}
	}

	public string Height
	{
		get
		{
			return m_Height;
		}
		set
		{
			m_Height = value;
		}
	}

	public string Format
	{
		get
		{
			return m_Format;
		}
		set
		{
			m_Format = value;
		}
	}
}
