/*
 * Abstract lookup from a command word in a frame header to the message type its JSON payload is
 * deserialized into.
 */
using ZenbeNia.RemoteDisplay.Model;
using System;

namespace ZenbeNia.CustomerDisplay.BusinessLogic
{
    public abstract class MessageMap
    {
        public abstract bool ContainsKey(string command);
        public abstract Type Get(string command);
    }
}
