/*
 * Three strings: passportId, fuzzyMobile and sendPhoneType. Here fuzzyMobile is a single string,
 * while ChoosePhoneCaptchaData holds an array.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x2000405")]
public class SmsLoginData
{
    [Token(Token = "0x4001085")]
    [FieldOffset(Offset = "0x10")]
    public string passportId;

    [Token(Token = "0x4001086")]
    [FieldOffset(Offset = "0x18")]
    public string fuzzyMobile;

    [Token(Token = "0x4001087")]
    [FieldOffset(Offset = "0x20")]
    public string sendPhoneType;
}
