/*
 * Negative reply that removes a queued message by Id just as an ACK does. Its JSON body is empty.
 */
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Messages.Response
{
    public class NotAcknowledgedResponse : Message
    {
        public const string CommandKey = "NACK";
        public override string Command => CommandKey;
    }
}
