/*
 * Forwards login, enter-game, refresh and open events to a questionnaire adapter made by Init. The
 * adapter is held as an object and cast back on each call, so before Init every forward does
 * nothing.
 */
namespace ZALRARIX
{
    public class QuestionnaireManager : Singleton<QuestionnaireManager>
    {
        private object questionnaireAdapter;

        /// <summary>
        /// Each call builds and initialises a new adapter that replaces the previous one.
        /// </summary>
        public void Init()
        {
            QuestionnaireAdapter adapter = new QuestionnaireAdapter();
            adapter.Init();
            questionnaireAdapter = adapter;
        }

        public void OnLoginSuccess()
        {
            (questionnaireAdapter as QuestionnaireAdapter)?.OnLoginSuccess();
        }

        public void OnEnterGame(RoleInfo roleInfo)
        {
            (questionnaireAdapter as QuestionnaireAdapter)?.OnEnterGame(roleInfo);
        }

        public void RefreshQuestionnaire(RoleInfo roleInfo, QuestInfo questInfo)
        {
            (questionnaireAdapter as QuestionnaireAdapter)?.RefreshQuestionnaire(roleInfo, questInfo);
        }

        public void OpenQuestionnaire()
        {
            (questionnaireAdapter as QuestionnaireAdapter)?.OpenQuestionnaire();
        }
    }
}
