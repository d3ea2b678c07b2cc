/*
 * Holds the signed-in player's uid, token and game account in one shared instance with plain get
 * and set properties. KSCallbackImpl.OnLoginSuccess writes uid and token, and
 * Pc_evrozoAdapter.Logout sets them back to empty strings.
 */
using Google.MiniJSON;
using KSVerifyAccountBuilder;
using UnityEngine;
using ZALRARIX;
using ProjectPublic;

namespace ZALRARIX
{
    public class SandBoxAccountData : Singleton<SandBoxAccountData> {
        /// <summary>
        /// 玩家的Uid
        /// </summary>
        private string uid;

        public string Uid
        {
            get => uid;
            set => uid = value;
        }

        /// <summary>
        /// 密匙
        /// </summary>
        private string token;

        public string Token
        {
            get => token;
            set => token = value;
        }

        /// <summary>
        /// 游戏账号
        /// </summary>
        private string account;

        public string Account
        {
            get => account;
            set => account = value;
        }
    }
}
