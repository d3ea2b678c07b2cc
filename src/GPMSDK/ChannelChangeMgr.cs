namespace GPMSDK
{
    public static class ChannelChangeMgr
    {
        /// <summary>
        /// Set while switching account: a finished logout then logs in again.
        /// </summary>
        public static bool AutoLoginWhenLogoutSuccess;
    }
}
