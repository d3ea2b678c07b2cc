using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ZALRARIX
{
    public class GameConfigManager : Singleton<GameConfigManager>
    {
        private GameConfig gameConfig;

        private GmaeConfigPresenter presenter;

        /// <summary>
        /// The setter replaces the whole config object; nothing here validates it.
        /// </summary>
        public GameConfig GameConfig {
            get {
                return gameConfig;
            }
            set {
                gameConfig = value;
            }
        }

        public void Init()
        {
        }

        public string GetAppName()
        {
            return null;
        }

        public string GetAppDownloadUrl()
        {
            return null;
        }

        public List<string> GetLoginType()
        {
            return null;
        }

        /// <summary>
        /// As shown, QR login is always reported off, whatever GetLoginType returns.
        /// </summary>
        public bool EnableQrLogin()
        {
            return false;
        }
    }
}
