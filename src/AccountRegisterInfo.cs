/*
 * Unity component that only stores six account, server and zone strings; each property reads or
 * writes its private field with no checks, so null or empty values are kept as given.
 */
using UnityEngine;

public class AccountRegisterInfo : MonoBehaviour
{
	/// <summary>
	/// These private fields lack SerializeField, so Unity does not save them with the scene or
	/// prefab.
	/// </summary>
	private string accountId;
	private string serverId;
	private string serverName;
	private string serverVersion;
	private string zoneId;
	private string zoneName;
	public string AccountId { get { return accountId; } set { accountId = value; } }
	public string ServerId { get { return serverId; } set { serverId = value; } }
	public string ServerName { get { return serverName; } set { serverName = value; } }
	public string ServerVersion { get { return serverVersion; } set { serverVersion = value; } }
	public string ZoneId { get { return zoneId; } set { zoneId = value; } }
	public string ZoneName { get { return zoneName; } set { zoneName = value; } }
}
