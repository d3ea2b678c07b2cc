#region [0] updatestruct
using UnityEngine;
#endregion

using XLua;

#region [0] updatestruct
[LuaCallCSharp(GenFlag.No)]
public class HttpModule
{
    /// <summary>
    /// This field is never assigned, so it holds the default of 0.
    /// </summary>
    static int _MIN_TIME_OUT;
} 
#endregion
