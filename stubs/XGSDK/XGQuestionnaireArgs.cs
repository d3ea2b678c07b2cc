// Stand-in for the XG SDK: the kinds of questionnaire result the game hands it.
namespace GPMSDK
{
	public enum XGQuestionnaireArgs
	{
		XG_Questionnair_Fresh,
		XG_Questionnair_Finish,
		XG_Questionnair_event,
	}
}
