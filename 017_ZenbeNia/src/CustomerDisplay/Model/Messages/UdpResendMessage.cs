/*
 * Base for messages queued for resending until answered. The flag lets a new message replace
 * queued ones of its type.
 */
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Messages
{
    public abstract class UdpResendMessage : Message
    {
        public abstract bool ClearsResendQueue { get; }
    }
}
