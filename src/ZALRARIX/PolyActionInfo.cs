using System;
using System.Collections.Generic;

namespace ZALRARIX
{
    /// <summary>
    /// A generic SDK action by name, as CallXGMethod packs it for XGActionApi.
    /// </summary>
    [Serializable]
    public class PolyActionInfo
    {
        public string actionName;
        public Dictionary<string, object> actionParams;
        public string customInfo;
    }
}
