/*
 * Turns a Base64 public key blob into .NET's RSA key XML, and encrypts text with such an XML key
 * to give Base64 ciphertext. RSAPublicKey's output is the XML form that RSAEncrypt's publickey
 * parameter loads. RSAEncrypt returns an empty string on any exception. RSAPublicKey returns null
 * on bad Base64 or an unexpected layout, though a truncated blob can still throw from the reader.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.IO;

namespace ZALRARIX
{
    public class RSAUtils
    {
        public static String RSAEncrypt(String publickey, String content)
        {
            String result;
            try
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(publickey);
                // The PKCS#1 v1.5 key-exchange formatter pads its input, which caps the UTF-8
                // content at the key size in bytes minus 11. A 1024-bit key takes at most 117
                // bytes, and longer content ends in the catch with an empty string.
                RSAPKCS1KeyExchangeFormatter formatter = new RSAPKCS1KeyExchangeFormatter(rsa);
                byte[] input = Encoding.UTF8.GetBytes(content);
                byte[] enc = formatter.CreateKeyExchange(input);
                result = Convert.ToBase64String(enc);
            }
            catch (Exception e)
            {
                result = "";
            }
            return result;
        }

        public static String RSAPublicKey(String publicKey)
        {
            // A null argument throws here; an empty one returns null.
            if (publicKey.Length <= 0)
                return null;
            byte[] key;
            try
            {
                key = Convert.FromBase64String(publicKey);
            }
            catch (Exception e)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream(key))
            {
                using (BinaryReader reader = new BinaryReader(ms))
                {
                    // Only two two-byte header values are accepted: the first is followed by one
                    // skipped byte, the second by a skipped 16-bit value, and anything else
                    // returns null.
                    ushort sequenceHeader = reader.ReadUInt16();
                    if (sequenceHeader == 33057)
                    {
                        reader.ReadByte();
                    }
                    else if (sequenceHeader == 33073)
                    {
                        reader.ReadInt16();             //此部分写入了exponent或者modulus的长度
                    }
                    else
                    {
                        return null;
                    }
                    // Each field must be preceded by a marker byte of 2 and then a one-byte
                    // length.
                    if (reader.ReadByte() != 2)
                    {
                        return null;
                    }
                    int exponentLength = reader.ReadByte();          //模数exponent的长度

                    byte[] exponent;
                    // Only lengths 128, 129 or 36 are taken for this first field, which becomes
                    // RSAParameters.Exponent.
                    if (exponentLength == 129)
                    {
                        exponent = reader.ReadBytes(129);
                    }
                    else if (exponentLength == 128)
                    {
                        exponent = reader.ReadBytes(128);
                    }
                    else
                    {
                        if (exponentLength != 36)
                        {
                            return null;
                        }
                        exponent = reader.ReadBytes(36);
                    }
                    //表明接下来的数据为元素
                    if (reader.ReadByte() != 2)
                    {
                        return null;
                    }
                    int modulusLength = reader.ReadByte();         //模数modulus的长度
                    byte[] modulus;
                    // The second field, stored as Modulus, accepts lengths 128, 130 or 131; any
                    // other length returns null.
                    if (modulusLength == 128)
                    {
                        modulus = reader.ReadBytes(128);
                    }
                    else if (modulusLength == 130)
                    {
                        modulus = reader.ReadBytes(130);    //modulus 分割后得到的长度130
                    }
                    else
                    {
                        if (modulusLength != 131)
                        {
                            return null;
                        }
                        modulus = reader.ReadBytes(131);    //modulus 分割后得到的长度131
                    }
                    RSAParameters parameters = default(RSAParameters);
                    parameters.Exponent = exponent;
                    parameters.Modulus = modulus;
                    RSACryptoServiceProvider rsacryptoServiceProvider = new RSACryptoServiceProvider();
                    rsacryptoServiceProvider.ImportParameters(parameters);
                    // Passing false limits the XML to the public parameters.
                    return rsacryptoServiceProvider.ToXmlString(false);
                }
            }
        }
    }
}
