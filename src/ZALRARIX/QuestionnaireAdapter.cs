/*
 * Configures and wraps a single QuestionnaireService for the desktop SDK, with its results handled
 * by an XGQuestionnaireHandler. Init sets the server URL, game id and channel in
 * QuestionnaireConfig and then creates the service. The other methods only pass login, role and
 * quest data to the service, so Init must run first.
 */
using GPMSDK;
using RalmeRel;
using Questionnaire;
using UnityEngine;
using UnityEngine.UI;

namespace ZALRARIX {
    public class QuestionnaireAdapter
    {

        /// <summary>
        /// Null until Init runs, and every other method dereferences it, so calling any of them
        /// first throws NullReferenceException.
        /// </summary>
        private QuestionnaireService m_QuestionnaireService;

        public void Init()
        {
            // The survey server is one of the maker's services, at the setting's base URL.
            QuestionnaireConfig.ServerUrl = ServiceSettings.BaseUrl + "questionnaire/api";
            QuestionnaireConfig.GameId = ChannelConfigManager.Instance.GetXgAppId();
            QuestionnaireConfig.Channel = ChannelConfigManager.Instance.GetChannelId();
            m_QuestionnaireService = new QuestionnaireService();
            m_QuestionnaireService.SetSDKType(SDKServiceBase.KsSdkType.DesktopSDK);
            m_QuestionnaireService.SetQuestionnaireHandler(new XGQuestionnaireHandler());
            m_QuestionnaireService.InitQuestionnaireService();
        }


        public void OnLoginSuccess()
        {
            m_QuestionnaireService.OnLoginSuccess();
        }

        public void OnEnterGame(RoleInfo roleInfo)
        {
            // The service takes the role level as text, while id, name and zone pass through
            // unchanged.
            m_QuestionnaireService.OnEnterGame(roleInfo.roleId,roleInfo.roleName,roleInfo.roleLevel.ToString(),roleInfo.zoneId);
        }

        public void RefreshQuestionnaire(RoleInfo roleInfo, QuestInfo questInfo)
        {
            // The quest selects which questionnaire to refresh for this role.
            m_QuestionnaireService.RefreshQuestionnaire(questInfo.QuestId,roleInfo.roleId, roleInfo.roleName, roleInfo.roleLevel.ToString(), roleInfo.zoneId);
        }

        public void OpenQuestionnaire()
        {
            m_QuestionnaireService.OpenQuestionnaire();
        }
    }
}
