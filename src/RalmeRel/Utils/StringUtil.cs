using System;
using UnityEngine;
using UnityEngine.UI;
namespace RalmeRel.Utils
{
    public class StringUtil
    {
        public static bool isEmpty(string str)
        {
            return string.IsNullOrEmpty(str);
        }
        /// <summary>
        /// Seconds since 1970 (UTC), as the queries' timestamp.
        /// </summary>
        public static string DateTimeToTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }
        /// <summary>
        /// A query value escaped as in a URL (RFC 3986), so the text signed is the text sent.
        /// </summary>
        public static string urlStrEncode(string str)
        {
            return Uri.EscapeDataString(str);
        }
        private static bool IsAccountRegular(string str)
        {
            return default(bool);
        }
        public static bool IsPasswordRegular(string str)
        {
            return default(bool);
        }
        public static int CalculateLengthOfText(string message, Text tex)
        {
            return default(int);
        }
        /// <summary>
        /// Callers may omit error; for a string parameter marked Optional with no default value,
        /// the compiler then passes null.
        /// </summary>
        public static bool StringParamMatching(string input, string match, ref string result,
            [System.Runtime.InteropServices.Optional]string error)
        {
            return default(bool);
        }
    }
}
