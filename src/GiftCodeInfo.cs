/// <summary>
/// Plain holder for seven strings: user, role, zone and server ids, the cdkey, custom info and a
/// dispatch URL. Properties pass values through unchanged, so unset fields stay null.
/// </summary>
public class GiftCodeInfo
{
	private string uid;
	private string roleId;
	private string zoneId;
	private string serverId;
	private string cdkey;
	private string customInfo;
	private string dispatchUrl;
	public string Uid { get { return uid; } set { uid = value; } }
	public string RoleId { get { return roleId; } set { roleId = value; } }
	public string ZoneId { get { return zoneId; } set { zoneId = value; } }
	public string ServerId { get { return serverId; } set { serverId = value; } }
	public string Cdkey { get { return cdkey; } set { cdkey = value; } }
	public string CustomInfo { get { return customInfo; } set { customInfo = value; } }
	public string DispatchUrl { get { return dispatchUrl; } set { dispatchUrl = value; } }
}
