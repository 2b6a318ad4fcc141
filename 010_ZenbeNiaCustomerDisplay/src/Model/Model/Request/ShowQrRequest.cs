/*
 * A resendable "SHOWQR" request with two strings, Data and Message, and ClearsResendQueue false.
 * By contrast, ClearQrRequest has no fields.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Model.Request
{
    public class ShowQrRequest : UdpResendMessage
    {
        public const string CommandKey = "SHOWQR";

        public override string Command => CommandKey;

        public override bool ClearsResendQueue => false;

        public string Data { get; set; }

        public string Message { get; set; }
    }
}
