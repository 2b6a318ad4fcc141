/*
 * A resendable request that carries the item list and the totals, with ClearsResendQueue true.
 * Items starts as an empty array, so if it is never set the list holds zero items rather than
 * null.
 */
using System;

namespace ZenbeNia.CustomerDisplay.Model.Messages.Request
{
    public class UpdateItemsRequest : UdpResendMessage
    {
        public const string CommandKey = "UPDATEITEMS";

        public override string Command => CommandKey;

        public string Total { get; set; }

        public override bool ClearsResendQueue => true;

        public DisplayItem[] Items { get; set; } = new DisplayItem[0];

        public string ItemTotal { get; set; }

        public Guid SessionId { get; set; }
    }
}
