/*
 * Delegate taking a native state pointer and an index, and returning a bool.
 */
using System;
using UnityEngine;

namespace XLua
{
    public delegate bool ObjectCheck(IntPtr L, int idx);
}
