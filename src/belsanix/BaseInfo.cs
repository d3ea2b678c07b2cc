using System.Collections.Generic;

namespace belsanix
{
    /// <summary>
    /// What every report carries: its type code and its extra attributes (the header attributes are
    /// merged in when it is sent).
    /// </summary>
    public class BaseInfo
    {
        public int code;

        public Dictionary<string, object> ext;
    }
}
