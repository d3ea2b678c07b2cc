using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;

namespace Questionnaire
{
	// Token: 0x020003C3 RID: 963
	public class ProjectQuestionnaireHandler : BaseQuestionnaireHandler
	{
		// Token: 0x060023AC RID: 9132 RVA: 0x00503EF0 File Offset: 0x00502CF0
		protected override void DoFreshQuestionnaire(string questionnaireName)
        {
			// Straight to the game's SDK callback, without the channel SDK between.
			ZALRARIX.CallbackWrapper.Instance?.OnDoFreshQuestionnaire(questionnaireName);
        }

		// Token: 0x060023AD RID: 9133 RVA: 0x002EE150 File Offset: 0x002ECF50
		protected override void DoFinishQuestionnaire(string giftInfo)
        {
			ZALRARIX.CallbackWrapper.Instance?.OnDoFinishQuestionnaire(giftInfo);
        }

		// Token: 0x060023AE RID: 9134 RVA: 0x00503F60 File Offset: 0x00502D60
		protected override void onEvent(string eventId, string eventDesc)
        {
			Debug.Log("Questionnaire event " + eventId + " " + eventDesc);
        }
	}
}
