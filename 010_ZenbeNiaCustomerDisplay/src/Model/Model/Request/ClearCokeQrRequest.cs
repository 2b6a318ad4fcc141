/*
 * Payload-free message type whose Command returns the constant key below and whose
 * ClearsResendQueue always reports false.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;

namespace ZenbeNia.CustomerDisplay.Model.Model.Request
{
    public class ClearCokeQrRequest: UdpResendMessage
    {
        public const string CommandKey = "CLEARCOKEQR";

        public override string Command
        {
            get { return CommandKey; }
        }

        public override bool ClearsResendQueue
        {
            get { return false; }
        }
    }
}
