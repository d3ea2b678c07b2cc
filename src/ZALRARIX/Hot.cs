using UnityEngine;

namespace ZALRARIX
{
    public static class Hot
    {
        /// <summary>The game's download page opens in the system browser.</summary>
        public static void DownLoadGame(string url)
        {
            Application.OpenURL(url);
        }
    }
}
