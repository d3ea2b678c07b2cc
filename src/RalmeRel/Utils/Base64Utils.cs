/*
 * Declares Base64 encode and decode helpers, with and without an explicit text encoding; as
 * written, every method returns null whatever its input.
 */
using System.Text;
using System.Security.Cryptography;

namespace RalmeRel.Utils
{
    /// <summary>
    /// Base64加密
    /// </summary>
    class Base64Utils
    {
        public static string Encode(string source)
        {
            return null;
        }
        public static string Encode(Encoding encodeType, string source)
        {
            return null;
        }
        public static string Decode(string result)
        {
            return null;
        }
        public static string Decode(Encoding encodeType, string result)
        {
            return null;
        }
    }
}
