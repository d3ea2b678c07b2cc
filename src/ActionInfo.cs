/// <summary>
/// Pairs a byte identifier with a name for one action entry.
/// </summary>
public class ActionInfo
{
    public byte m_byId;
    public string m_strName;
}
