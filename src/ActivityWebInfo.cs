/// <summary>
/// Plain data holder for five strings: user, activity type, role, zone and server identifiers. Each
/// property passes straight through to its private field with no defaults or validation, so unset
/// values stay null.
/// </summary>
public class ActivityWebInfo
{
    private string uid;
    private string activityType;
    private string roleId;
    private string zoneId;
    private string serverId;
    public string Uid
    {
        get
        {
            return uid;
        }
        // Setters store any value unchanged, including null or empty strings.
        set
        {
            uid = value;
        }
    }
    public string ActivityType
    {
        get
        {
            return activityType;
        }
        set
        {
            activityType = value;
        }
    }
    public string RoleId
    {
        get
        {
            return roleId;
        }
        set
        {
            roleId = value;
        }
    }
    public string ZoneId
    {
        get
        {
            return zoneId;
        }
        set
        {
            zoneId = value;
        }
    }
    public string ServerId
    {
        get
        {
            return serverId;
        }
        set
        {
            serverId = value;
        }
    }
}
