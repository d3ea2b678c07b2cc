/// <summary>
/// Read-only audio entry holding an ID, a path and a sound type number.
/// </summary>
public class AudioTemplate
{
    public readonly int m_nID;
    public readonly string m_szPath;
    public readonly int m_nSoundType;
}
