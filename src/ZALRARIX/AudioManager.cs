using UnityEngine;

namespace ZALRARIX
{
    public static class AudioManager
    {
        /// <summary>The channel windows ship no click sound, so the click is only logged.</summary>
        public static void PlayClickButtonAudio()
        {
            Logger.Debug("click");
        }
    }
}
