/*
 * A resendable request under "CLEARSALECOMPLETE" that has no fields of its own and keeps
 * ClearsResendQueue false.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Model.Request
{
    public class ClearSaleCompleteRequest : UdpResendMessage
    {
        public const string CommandKey = "CLEARSALECOMPLETE";

        public override string Command => CommandKey;

        public override bool ClearsResendQueue => false;
    }
}
