/*
 * Interface whose Encrypt maps an input byte array to an output byte array.
 */
namespace belsanix
{
    public interface IMessageEncryptor
	{
        byte[] Encrypt(byte[] data);
    }
}
