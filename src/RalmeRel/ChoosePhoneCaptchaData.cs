/*
 * Pairs a passportId with an array of FuzzyMobile entries, the same type that
 * ISmsLoginView.ChooseFuzzyMobile receives.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x20003EC")]
public class ChoosePhoneCaptchaData
{
    [Token(Token = "0x4000FB6")]
    [FieldOffset(Offset = "0x10")]
    public string passportId;

    [Token(Token = "0x4000FB7")]
    [FieldOffset(Offset = "0x18")]
    public FuzzyMobile[] fuzzyMobileList;
}
