using System.Security.Cryptography;
using System.Text;

namespace ZALRARIX
{
    public class UrlEncodeUtils
    {
        public static string UrlEncode(string str)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                // Letters, digits and -_.!*() pass through, and a space becomes '+'.
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || "-_.!*()".IndexOf(c) >= 0)
                {
                    builder.Append(c);
                }
                else if (c == ' ')
                {
                    builder.Append('+');
                }
                else
                {
                    // Other characters become uppercase percent escapes of their UTF-8 bytes, e.g.
                    // 'é' gives %C3%A9; a surrogate pair is encoded as the one character it makes.
                    foreach (byte b in Encoding.UTF8.GetBytes(char.IsSurrogatePair(str, i) ? str.Substring(i++, 2) : c.ToString()))
                    {
                        builder.Append('%' + b.ToString("X2"));
                    }
                }
            }
            return builder.ToString();
        }
    }
}
