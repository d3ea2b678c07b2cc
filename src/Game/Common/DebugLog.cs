namespace Game.Common
{
    /// <summary>
    /// The game's log, which the bulletin's files alias as Debug; they log nothing through it.
    /// </summary>
    public static class DebugLog
    {
    }
}
