/*
 * A resendable request with no payload, identified only by "CLEARQR". Its ClearsResendQueue is
 * false, the opposite of UpdateItemsRequest and UpdateProfileRequest.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Model.Request
{
    public class ClearQrRequest : UdpResendMessage
    {
        public const string CommandKey = "CLEARQR";

        public override string Command => CommandKey;

        public override bool ClearsResendQueue => false;
    }
}
