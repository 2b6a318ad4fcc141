/*
 * Transaction request body: an outer object whose single Request member holds the fields sent
 * under the JSON names given in the attributes, with amounts in whole cents.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Request
{
    public class TransactionRequest
    {
        [JsonProperty("Request")]
        public TransactionRequestData Request { get; set; } = new TransactionRequestData();
    }

    public class TransactionRequestData
    {
        public const string ReceiptPrintAll = "9";


        [JsonProperty("TxnType")]
        public string TransactionType { get; set; }

        [JsonProperty("AmtPurchase")]
        public int PurchaseAmount { get; set; }

        [JsonProperty("AmtCash")]
        public int CashAmount { get; set; }

        [JsonProperty("TxnRef")]
        public string TxnRef { get; set; }

        [JsonProperty("CurrencyCode")]
        public string CurrencyCode { get; set; }

        [JsonProperty("CutReceipt")]
        public string CutReceipt { get; set; }

        /// <summary>
        /// These defaults apply unless a caller overrides them; the processes shown keep Merchant
        /// "00" and the ReceiptPrintAll auto-print code.
        /// </summary>
        [JsonProperty("Merchant")]
        public string Merchant { get; set; } = "00";

        [JsonProperty("Application")]
        public string Application { get; set; }

        [JsonProperty("ReceiptAutoPrint")]
        public string ReceiptAutoPrint { get; set; } = ReceiptPrintAll;

        [JsonProperty("PurchaseAnalysisData")]
        public PurchaseAnalysisDataRequest PurchaseAnalysisData { get; set; } = new PurchaseAnalysisDataRequest();



        /// <summary>
        /// These three have no JsonProperty names, so they serialize under their own names. Their
        /// internal setters leave them to code in this assembly to fill, as MotoTransaction does.
        /// </summary>
        public string PanSource { get; internal set; }

        public string Pan { get; internal set; }
        public string DateExpiry { get; internal set; }

    }
}
