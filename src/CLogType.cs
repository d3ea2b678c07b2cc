/// <summary>
/// Log severity levels, from error first through warning and info to debug.
/// </summary>
public enum CLogType
{
    eLogError,
    eLogWarning,
    eLogInfo,
    eLogDebug,
}
