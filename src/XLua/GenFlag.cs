/*
 * Enum where No is 0 and GCOptimize is 1; GCOptimize is marked obsolete in favour of
 * GCOptimizeAttribute.
 */
using System;

namespace XLua
{
    public enum GenFlag
    {
        No,
        [Obsolete("use GCOptimizeAttribute instead")]
        GCOptimize
    }
}
