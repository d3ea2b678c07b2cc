/*
 * Declares three parameterless callbacks for questionnaire events: freshed, opened and finished.
 */
using Il2CppDummyDll;

namespace Questionnaire;

[Token(Token = "0x20003C6")]
public interface QuestionnaireHandler
{
    [Token(Token = "0x60023E5")]
    void DoQuestionnaireFreshed();

    [Token(Token = "0x60023E6")]
    void DoQuestionnaireOpened();

    [Token(Token = "0x60023E7")]
    void DoQuestionnaireFinished();
}
