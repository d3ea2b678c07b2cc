/*
 * Keeps the game config fetched by a presenter and reads the app name, download URL and login
 * types from it. Each getter returns null until Init has created a GameConfig.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ZALRARIX
{
    public class GameConfigManager : Singleton<GameConfigManager>
    {
        private GameConfig gameConfig;

        private GmaeConfigPresenter presenter;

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
            gameConfig = new GameConfig();
            presenter = new GmaeConfigPresenter();
            // A new GameConfig is put in place before the fetch starts, so from here on the
            // getters read that object's values until the GameConfig property replaces it.
            presenter.GetGameConfig();
        }

        public string GetAppName()
        {
            return gameConfig == null ? null : gameConfig.appName;
        }

        public string GetAppDownloadUrl()
        {
            return gameConfig == null ? null : gameConfig.appDownLoadUrl;
        }

        public List<string> GetLoginType()
        {
            return gameConfig == null ? null : gameConfig.loginType;
        }

        public bool EnableQrLogin()
        {
            List<string> loginType = GetLoginType();
            // A missing list counts as no QR login.
            return loginType != null && loginType.Contains(LoginType.QRCODE_LOGIN);
        }
    }
}
