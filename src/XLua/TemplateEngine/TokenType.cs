/*
 * Three token kinds, Code, Eval and Text, with implicit values 0, 1 and 2.
 */
namespace XLua.TemplateEngine
{
    public enum TokenType
    {
        Code,
        Eval,
        Text
    }
}
