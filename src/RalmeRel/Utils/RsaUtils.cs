/*
 * Declares RSA encryption and public-key helpers; both methods return null for any arguments.
 */
using RalmeRel.Utils;

namespace RalmeRel.Utils
{
    public class RsaUtils
    {

        public static string RSAEncrypt(string publickey, string content)
        {
            return null;
        }

        public static string RSAPublicKey(string publicKey)
        {
            return null;
        }
    }
}
