/*
 * Purchase request body. JsonProperty attributes map the C# names to the terminal's field names,
 * and the defaults make a plain new request a purchase in AUD unless a subclass or caller changes
 * them.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public class TransactionRequest : RequestBase<TransactionRequestData>
    {
        public TransactionRequest()
        {
            Request = new TransactionRequestData();
        }
    }

    public class TransactionRequestData
    {
        /// <summary>
        /// Amounts are integers produced by AmountHelpers.DecimalToAmount from the sale's decimal
        /// values.
        /// </summary>
        [JsonProperty("AmtPurchase")]
        public int Amount { get; set; }
        [JsonProperty("AmtCash")]
        public int Cash { get; set; }
        [JsonProperty("TxnRef")]
        public string Reference { get; set; }
        public string Merchant { get; set; } = "00";
        [JsonProperty("TxnType")]
        public string TransactionType { get; set; } = "P";
        public string CurrencyCode { get; set; } = "AUD";
        public string CutReceipt { get; set; } = "0";
        public string ReceiptAutoPrint { get; set; } = "9";
        [JsonProperty("App")]
        public string Application { get; set; } = "00";
    }
}
