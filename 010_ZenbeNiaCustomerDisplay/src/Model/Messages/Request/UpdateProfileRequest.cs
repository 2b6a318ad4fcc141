/*
 * A resendable request that carries a business name and an integer colour for a session, with
 * ClearsResendQueue true, as in UpdateItemsRequest.
 */
using System;

namespace ZenbeNia.CustomerDisplay.Model.Messages.Request
{
    public class UpdateProfileRequest : UdpResendMessage
    {
        public const string CommandKey = "UPDATEPROFILE";

        public override string Command => CommandKey;

        public override bool ClearsResendQueue => true;

        public string BusinessName { get; set; }

        public int Color { get; set; }

        public Guid SessionId { get; set; }
    }
}
