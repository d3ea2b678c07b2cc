using System.Collections.Generic;
using SYVORO;
using UnityEngine;
using ZALRARIX;

namespace ZALRARIX {
    abstract class IChannelAdapter {
        /// <summary>
        /// Every store must provide Init, Login, Logout, Pay and GetSdkVersion.
        /// </summary>
        abstract internal void Init();
        abstract internal void Login(Dictionary<string, object> options);
        abstract internal void Logout(bool needReLogin);
        abstract internal void Pay(PayInfo payInfo);
        abstract internal string GetSdkVersion();

        /// <summary>
        /// By default this does nothing and never calls methodCallback, so a caller waiting on that
        /// callback gets no reply unless a store overrides this.
        /// </summary>
        virtual internal void CallXGMethod(string methodName, Dictionary<string, object> argsDict, CallXGMethodCallback methodCallback) {
        }

        virtual internal void OpenUserCenter() {
        }

        virtual internal void SwitchAccount() {
        }

        virtual internal void BindAccount(Dictionary<string, string> options) {
        }

        virtual internal void EnterGame(RoleInfo roleInfo) {

        }

        virtual internal void CreateRole(RoleInfo roleInfo) {

        }

        virtual internal void RoleLevelUp(RoleInfo roleInfo) {
           
        }

        virtual internal void SwitchLanguage(string language) {
           
        }

        /// <summary>
        /// Defaults to false, so automatic sign-in stays off unless a store turns it on.
        /// </summary>
        virtual internal bool CanAutoLogin() {
            return false;
        }

        virtual internal void Exit() {
            
        }

        virtual internal void PlayerFillAge() {
            
        }

        virtual internal void GetIpRegion() {
           
        }

        virtual internal void GetAccountInfo() {
         
        }

        virtual internal void UnbindAccount(Dictionary<string,string> options)
        {
           
        }
       
        virtual internal void UnInit(){
            
        }

        
    }
}
