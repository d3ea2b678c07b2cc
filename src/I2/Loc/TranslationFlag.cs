/*
 * Marks a translation Normal (1) or AutoTranslated (2) in one byte; 0 has no name.
 */
using Il2CppDummyDll;

namespace I2.Loc;

[Token(Token = "0x2000661")]
public enum TranslationFlag : byte
{
    [Token(Token = "0x4001AFD")]
    Normal = 1,
    [Token(Token = "0x4001AFE")]
    AutoTranslated = 2
}
