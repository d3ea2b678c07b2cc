namespace ZALRARIX
{
    /// <summary>
    /// The adapter is typed as object, so callers get no compile-time check on its members.
    /// </summary>
    public class QuestionnaireManager : Singleton<QuestionnaireManager>
    {
        private object questionnaireAdapter;

        public void Init()
        {
        }

        public void OnLoginSuccess()
        {
        }

        public void OnEnterGame(RoleInfo roleInfo)
        {
        }

        /// <summary>
        /// Takes both the role and the quest, unlike OnEnterGame, which takes only the role.
        /// </summary>
        public void RefreshQuestionnaire(RoleInfo roleInfo, QuestInfo questInfo)
        {
        }

        public void OpenQuestionnaire()
        {
        }
    }
}
