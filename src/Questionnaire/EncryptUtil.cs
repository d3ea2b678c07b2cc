using System.Security.Cryptography;

namespace Questionnaire
{
	// Token: 0x020003BA RID: 954
	internal class EncryptUtil
	{
		// Token: 0x06002374 RID: 9076 RVA: 0x004FA1D0 File Offset: 0x004F8FD0
		internal static byte[] Encrypt(byte[] toEncrypt, string key)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = GetSecretKey(key);
				return aes.EncryptEcb(toEncrypt, PaddingMode.PKCS7);
			}
		}

		// Token: 0x06002375 RID: 9077 RVA: 0x004F9F50 File Offset: 0x004F8D50
		internal static byte[] Decrypt(byte[] toDecrypt, string key)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = GetSecretKey(key);
				return aes.DecryptEcb(toDecrypt, PaddingMode.PKCS7);
			}
		}
		// Token: 0x06002376 RID: 9078 RVA: 0x004FA560 File Offset: 0x004F9360
		internal static byte[] GetSecretKey(string key)
        {
			// The key's UTF-8 bytes, cut or padded with zeros to the AES key length.
			byte[] secret = new byte[AES_KEY_LENGTH];
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(key ?? "");
			System.Array.Copy(bytes, secret, System.Math.Min(bytes.Length, AES_KEY_LENGTH));
			return secret;
		}

		// Token: 0x04000EF7 RID: 3831
		private static int AES_KEY_LENGTH = 16;
	}
}
