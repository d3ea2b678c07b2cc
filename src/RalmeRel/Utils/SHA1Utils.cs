/*
 * Declares an HMAC-SHA1 signing helper and a byte-to-hex converter on a MonoBehaviour; as written,
 * both return null whatever their input.
 */
using System.Security.Cryptography;

namespace RalmeRel.Utils
{
    /// <summary>
    /// HMAC-SHA1加密签名
    /// </summary>
    public class SHA1Utils : UnityEngine.MonoBehaviour
    {
        private static char[] digits;

        public static string HMACSHA1Text(string text, string key)
        {
            return null;
        }

        /**
     * 将字节流转为16进制的字符串
     * 
     * @param bytes  原始字节流
     * @return 返回处理过后的字符串
     */
       public static string BytesToHex(byte[] bytes, int size = 0, int offet = 0)
        {
            return null;
        }
    }
}
