/*
 * Holds one questionnaire name string and has no behavior.
 */
namespace ZALRARIX
{
    public class XGQuestionnaireEx
    {
        public string questionnaireName;
    }
}
