/*
 * Shared fields for transaction requests, with default merchant, application and currency values;
 * when serialised by Newtonsoft, TransactionType and Reference use the JSON names TxnType and
 * TxnRef.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Jalrera.Model.Request
{
    internal abstract class TransactionBase
    {
        [JsonProperty("TxnType")]
        public string TransactionType { get; set; }

        public string Merchant { get; set; } = "1";

        public string Application { get; set; } = "00";

        public string CurrencyCode { get; set; } = "NZD";

        [JsonProperty("TxnRef")]
        public string Reference { get; set; }

        public bool CutReceipt { get; set; }

        public bool ReceiptAutoPrint { get; set; }
    }
}
