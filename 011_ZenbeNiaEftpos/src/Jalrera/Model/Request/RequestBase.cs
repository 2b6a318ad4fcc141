/*
 * Request bodies serialised with Newtonsoft.Json: logon sends only a Merchant value that defaults
 * to "01", and PurchaseRequest sends its cash, async and receipt-image properties under different
 * wire names.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Jalrera.Model.Request
{
    internal class LogonRequest : MerchantRequestBase
    {
    }

    internal abstract class MerchantRequestBase
    {
        public string Merchant { get; set; } = "01";
    }

    internal class PurchaseRequest : TransactionBase
    {
        public int Amount { get; set; }

        [JsonProperty("AmtCash")]
        public int Cash { get; set; }

        [JsonProperty("AsyncMode")]
        public string? Async { get; set; }

        [JsonProperty("WithReceiptImageData")]
        public bool ReceiptImageData { get; set; }
    }
}
