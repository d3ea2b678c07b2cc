/*
 * Chooses whether a grid fixes its column count or its row count.
 */
using Il2CppDummyDll;

namespace SuperScrollView;

[Token(Token = "0x20005DE")]
public enum GridFixedType
{
    [Token(Token = "0x4001800")]
    ColumnCountFixed,
    [Token(Token = "0x4001801")]
    RowCountFixed
}
