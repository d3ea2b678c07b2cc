using System;

namespace ZALRARIX
{
    public class XGTool
    {
        /// <summary>
        /// The Unix time in seconds, as text: the timestamp a signed request carries.
        /// </summary>
        public static string GetTimeSpanStrS()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }
    }
}
