/*
 * Tells what kind of value a term holds, from Text (0) through Video (11). Each value is set
 * explicitly, so inserting a member does not shift the others.
 */
using Il2CppDummyDll;

namespace I2.Loc;

[Token(Token = "0x2000660")]
public enum eTermType
{
    /// <summary>
    /// Text is 0, so an unset eTermType field reads as Text.
    /// </summary>
    [Token(Token = "0x4001AF0")]
    Text = 0,
    [Token(Token = "0x4001AF1")]
    Font = 1,
    [Token(Token = "0x4001AF2")]
    Texture = 2,
    [Token(Token = "0x4001AF3")]
    AudioClip = 3,
    [Token(Token = "0x4001AF4")]
    GameObject = 4,
    [Token(Token = "0x4001AF5")]
    Sprite = 5,
    [Token(Token = "0x4001AF6")]
    Material = 6,
    [Token(Token = "0x4001AF7")]
    Child = 7,
    [Token(Token = "0x4001AF8")]
    Mesh = 8,
    [Token(Token = "0x4001AF9")]
    TextMeshPFont = 9,
    [Token(Token = "0x4001AFA")]
    Object = 10,
    [Token(Token = "0x4001AFB")]
    Video = 11
}
