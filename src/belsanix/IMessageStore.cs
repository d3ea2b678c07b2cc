/*
 * String-keyed message store: scan for ids, write a message string, then read or remove each
 * message by id.
 */
using System.Collections.Generic;

namespace belsanix
{
    public interface IMessageStore
	{
        List<string> ScanForMsgIds();

        string ReadMsg(string msgId);

        string WriteMsg(string msgStr);

        void RemoveMsg(string msgId);

    }
}
