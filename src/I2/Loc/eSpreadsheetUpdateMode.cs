/*
 * Lists four spreadsheet update modes with explicit values 0 to 3; None is the default 0.
 */
using Il2CppDummyDll;

namespace I2.Loc;

[Token(Token = "0x200063B")]
public enum eSpreadsheetUpdateMode
{
    [Token(Token = "0x4001A8A")]
    None = 0,
    [Token(Token = "0x4001A8B")]
    Replace = 1,
    [Token(Token = "0x4001A8C")]
    Merge = 2,
    [Token(Token = "0x4001A8D")]
    AddNewTerms = 3
}
