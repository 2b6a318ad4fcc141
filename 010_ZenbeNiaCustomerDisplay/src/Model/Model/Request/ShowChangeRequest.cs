/*
 * A resendable "SHOWCHANGE" request that holds the change and paid amounts as decimals, unlike
 * DisplayItem's string amounts. Its ClearsResendQueue is false.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Model.Request
{
    public class ShowChangeRequest : UdpResendMessage
    {
        public const string CommandKey = "SHOWCHANGE";

        public override string Command => CommandKey;

        public override bool ClearsResendQueue => false;

        public decimal Change { get; set; }

        public decimal Paid { get; set; }
    }
}
