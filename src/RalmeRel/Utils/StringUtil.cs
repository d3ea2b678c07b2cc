using InspectorPlus;
using UnityEngine;
using UnityEngine.UI;
namespace RalmeRel.Utils
{
    public class StringUtil
    {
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
