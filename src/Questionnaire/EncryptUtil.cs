using System.Security.Cryptography;

namespace Questionnaire
{
	// Token: 0x020003BA RID: 954
	internal class EncryptUtil
	{
		// Token: 0x06002374 RID: 9076 RVA: 0x004FA1D0 File Offset: 0x004F8FD0
		internal static byte[] Encrypt(byte[] toEncrypt, string key)
		{
			// Returns null for every input, so callers must treat a null array as the result.
			return null;
		}

		// Token: 0x06002375 RID: 9077 RVA: 0x004F9F50 File Offset: 0x004F8D50
		internal static byte[] Decrypt(byte[] toDecrypt, string key)
		{
			return null;
		}
		// Token: 0x06002376 RID: 9078 RVA: 0x004FA560 File Offset: 0x004F9360
		internal static byte[] GetSecretKey(string key)
        {
			return null;
		}

		// Token: 0x04000EF7 RID: 3831
		private static int AES_KEY_LENGTH;
	}
}
