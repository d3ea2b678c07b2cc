/*
 * Serializable pair of an item prefab and a starting create count, so Unity can store and edit it
 * as a field.
 */
using System;
using Il2CppDummyDll;
using UnityEngine;

namespace SuperScrollView;

[Token(Token = "0x20005E4")]
[Serializable]
public class GridViewItemPrefabConfData
{
    [FieldOffset(Offset = "0x10")]
    [Token(Token = "0x400181F")]
    public GameObject mItemPrefab;

    [FieldOffset(Offset = "0x18")]
    [Token(Token = "0x4001820")]
    public int mInitCreateCount;
}
