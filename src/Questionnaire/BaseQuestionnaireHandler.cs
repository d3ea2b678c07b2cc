namespace Questionnaire
{
	// Token: 0x020003B9 RID: 953
	public abstract class BaseQuestionnaireHandler : QuestionnaireHandler
	{
		// Token: 0x0600236F RID: 9071
		protected abstract void DoFreshQuestionnaire(string questionnaireName);

		// Token: 0x06002371 RID: 9073
		protected abstract void DoFinishQuestionnaire(string giftInfo);

		// Token: 0x06002373 RID: 9075
		protected abstract void onEvent(string eventId, string eventDesc);

        // Token: 0x06002372 RID: 9074 RVA: 0x004F7F60 File Offset: 0x004F6D60
        public void DoQuestionnaireOpened()
        {
            onEvent(service.CurrentQuestionnaire.Id, "opened");
        }
        // Token: 0x06002370 RID: 9072 RVA: 0x004F7E20 File Offset: 0x004F6C20
        public void DoQuestionnaireFinished()
        {
            service.CurrentQuestionnaire.QuestionnaireFinished = true;
            DoFinishQuestionnaire(service.CurrentQuestionnaire.GiftInfo);
        }
        // Token: 0x0600236E RID: 9070 RVA: 0x004F7EB0 File Offset: 0x004F6CB0
        public void DoQuestionnaireFreshed()
        {
            DoFreshQuestionnaire(service.CurrentQuestionnaire.Name);
        }

        // Token: 0x04000EF6 RID: 3830
        public QuestionnaireService service;
	}
}
