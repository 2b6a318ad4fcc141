/*
 * Defines the body of a Linkly purchase request, with the data nested under a "Request" property
 * and the wire names set by the attributes.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Linkly.Model
{
    public class PurchaseRequest : RequestBase<PurchaseRequestData>
    {
        /// <summary>
        /// Request is created here so callers can set its fields at once, as
        /// Purchase.InitiateTransaction does.
        /// </summary>
        public PurchaseRequest()
        {
            Request = new PurchaseRequestData();
        }
    }

    public class PurchaseRequestData
    {
        /// <summary>
        /// Amounts are integers; Purchase fills them through AmountHelpers.DecimalToAmount.
        /// </summary>
        [JsonProperty("AmtPurchase")]
        public int Amount { get; set; }

        [JsonProperty("AmtCash")]
        public int Cash { get; set; }

        [JsonProperty("TxnRef")]
        public string Reference { get; set; }

        /// <summary>
        /// These defaults are sent as fixed values unless a caller overwrites them.
        /// </summary>
        public string Merchant { get; set; } = "00";

        [JsonProperty("TxnType")]
        public string TransactionType { get; set; } = "P";

        public string CurrencyCode { get; set; } = "AUD";

        public string CutReceipt { get; set; } = "0";

        public string ReceiptAutoPrint { get; set; } = "0";

        public string Application { get; set; } = "00";
    }
}
