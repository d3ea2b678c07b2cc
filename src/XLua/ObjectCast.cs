/*
 * Delegate taking a native state pointer, an index and a target object, and returning an object.
 */
using System;
using UnityEngine;

namespace XLua
{
    public delegate object ObjectCast(IntPtr L, int idx, object target);
}
