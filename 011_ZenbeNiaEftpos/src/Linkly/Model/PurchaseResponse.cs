/*
 * Defines the shape of a Linkly purchase reply, which Newtonsoft.Json deserialises from the
 * response body. Properties that carry JsonProperty are renamed from their wire fields, and the
 * others map by their own names. Purchase reads only Success, ResponseText and PurchaseAmount from
 * the inner data.
 */
using Newtonsoft.Json;
namespace ZenbeNia.Eftpos.Linkly.Model
{
    public class PurchaseResponse : ResponseBase<PurchaseResponseData>
    {
        public PurchaseResponse() { }
    }

    public class PurchaseResponseData
    {
        [JsonProperty("TxnType")]
        public string TransactionType { get; set; }
        public string Merchant { get; set; }
        public string CardType { get; set; }
        public string CardName { get; set; }
        public string RRN { get; set; }
        public string DateSettlement { get; set; }
        [JsonProperty("AmtCash")]
        public int CashAmount { get; set; }
        [JsonProperty("AmtTip")]
        public int TipAmount { get; set; }
        [JsonProperty("AmtPurchase")]
        public int PurchaseAmount { get; set; }
        /// <summary>
        /// Kept as text, so a non-numeric auth code in the reply is read as it is.
        /// </summary>
        public string AuthCode { get; set; }
        [JsonProperty("TxnRef")]
        public string TransactionRef { get; set; }
        public string Pan { get; set; }
        public string DateExpiry { get; set; }
        public string Track2 { get; set; }
        public string AccountType { get; set; }
        [JsonProperty("TxnFlags")]
        public TransactionFlags Flags { get; set; }
        public bool BalanceReceived { get; set; }
        /// <summary>
        /// These are nullable, so a missing or null balance stays null. A JSON null for a
        /// non-nullable int such as CashAmount would make deserialisation fail.
        /// </summary>
        public int? AvailableBalance { get; set; }
        public int? ClearedFundsBalance { get; set; }
        /// <summary>
        /// Chooses between the accepted and failed prompts in Purchase.HandleResponse; a missing
        /// field reads as false.
        /// </summary>
        public bool Success { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseText { get; set; }
        public string Date { get; set; }
        public string Catid { get; set; }
        public string Caid { get; set; }
        public int? Stan { get; set; }
        public ReceiptData[] Receipts { get; set; }
    }

    public class ReceiptData
    {
        public string Type { get; set; }
        public string[] ReceiptText { get; set; }
        public bool IsPrePrint { get; set; }
    }
}
