/*
 * Declares MD5 hashing helpers for a string, optionally with a length or an encoding; each
 * overload as written returns null for any input.
 */
using System.Text;
using System.Security.Cryptography;

namespace RalmeRel.Utils
{
    /// <summary>
    /// MD5加密
    /// </summary>
    internal class MD5Utils
    {
        public static string Encrypt(string input)
        {
            return null;
        }
        public static string Encrypt(string input, int length)
        {
            return null;
        }
        public static string Encrypt(string input, Encoding encode)
        {
            return null;
        }
    }
}
