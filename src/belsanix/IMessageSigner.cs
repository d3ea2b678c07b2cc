/*
 * Interface that produces a string signature from a byte array.
 */
namespace belsanix
{
    public interface IMessageSigner
	{
        string Sign(byte[] context);
    }
}
