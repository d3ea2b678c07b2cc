/*
 * Base64 helpers over a chosen text encoding (UTF-8 by default) that never report failure: when a
 * conversion throws, the input string comes back unchanged.
 */
using System;
using System.Text;

namespace ZALRARIX
{
    class Base64Utils : Singleton<Base64Utils>
    {
        // 加密
        public String Encode(String source)
        {
            return Encode(Encoding.UTF8, source);
        }

        // 加密
        public String Encode(Encoding encodeType, String source)
        {
            String result = String.Empty;
            // GetBytes runs outside the try, so a null source throws instead of falling back to
            // itself.
            byte[] bytes = encodeType.GetBytes(source);
            try
            {
                result = Convert.ToBase64String(bytes);
            }
            catch
            {
                result = source;
            }

            return result;
        }

        // 解密
        public String Decode(String result)
        {
            return Decode(Encoding.UTF8, result);
        }

        // 解密
        public String Decode(Encoding encodeType, String result)
        {
            String decode = String.Empty;
            try
            {
                // Invalid Base64 or null input lands in the catch and is returned as is, so
                // callers cannot tell decoded text from an undecodable string; "aGk=" gives "hi".
                byte[] bytes = Convert.FromBase64String(result);
                decode = encodeType.GetString(bytes);
            }
            catch
            {
                decode = result;
            }

            return decode;
        }
    }
}
