namespace GPMSDK
{
    /// <summary>
    /// The session's facts the SDK callbacks record.
    /// </summary>
    public class SessionData
    {
        public string curPlatform;
    }
}
