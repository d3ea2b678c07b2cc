/*
 * Disposable queue of byte arrays, with Enqueue, Dequeue and a separate Destroy.
 */
using System;

namespace belsanix
{
    public interface IFileQueue : IDisposable
	{
        void Enqueue(byte[] data);

        byte[] Dequeue();

        void Destroy();
    }
}
