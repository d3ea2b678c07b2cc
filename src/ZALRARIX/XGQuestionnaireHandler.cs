/*
 * Forwards the questionnaire service's refresh, finish and event hooks to
 * LocalSDKCallback.OnQuestionnairResult, each tagged with its own XGQuestionnaireArgs value.
 */
using GPMSDK;
using ZALRARIX;
using RalmeRel;
using LitJson;
using Questionnaire;
using UnityEngine;
using UnityEngine.Networking;

namespace ZALRARIX
{
    public class XGQuestionnaireHandler : BaseQuestionnaireHandler
    {
        protected override void DoFreshQuestionnaire(string questionnaireName)
        {
            LocalSDKCallback.GetInstance().OnQuestionnairResult(questionnaireName, XGQuestionnaireArgs.XG_Questionnair_Fresh);
        }

        protected override void DoFinishQuestionnaire(string giftInfo)
        {
            LocalSDKCallback.GetInstance().OnQuestionnairResult(giftInfo, XGQuestionnaireArgs.XG_Questionnair_Finish);
        }

        protected override void onEvent(string eventId, string eventDesc)
        {
           // Id and description are joined with one space into a single string; for example,
           // "open" and "shown" give "open shown".
           LocalSDKCallback.GetInstance().OnQuestionnairResult((eventId + " " + eventDesc).ToString(),XGQuestionnaireArgs.XG_Questionnair_event);
        }
    }
}
