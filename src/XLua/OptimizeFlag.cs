/*
 * Flags enum where Default is 0, the empty set, and PackAsTable is the single bit 1.
 */
using System;

namespace XLua
{
    [Flags]
    public enum OptimizeFlag
    {
        Default,
        PackAsTable
    }
}
