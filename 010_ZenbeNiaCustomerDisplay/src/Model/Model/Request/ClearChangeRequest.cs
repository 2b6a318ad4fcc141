/*
 * A resendable request with no payload beyond its "CLEARCHANGE" key. Unlike the update requests,
 * it has ClearsResendQueue false.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Model.Request
{
    public class ClearChangeRequest : UdpResendMessage
    {
        public const string CommandKey = "CLEARCHANGE";

        public override string Command => CommandKey;

        public override bool ClearsResendQueue => false;
    }
}
