/*
 * A resendable "SHOWSALECOMPLETE" request with string arrays of sale items and payments and a
 * decimal total. SaleItems and Payments have no initializer, so they stay null unless set, unlike
 * UpdateItemsRequest.Items.
 */
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.CustomerDisplay.Model.Model.Request
{
    public class ShowSaleCompleteRequest : UdpResendMessage
    {
        public const string CommandKey = "SHOWSALECOMPLETE";

        public override string Command => CommandKey;

        public override bool ClearsResendQueue => false;

        public string[] SaleItems { get; set; }

        public string[] Payments { get; set; }

        public decimal Total { get; set; }
    }
}
