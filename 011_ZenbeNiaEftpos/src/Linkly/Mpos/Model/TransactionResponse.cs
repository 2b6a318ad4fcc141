/*
 * Transaction reply shared by purchases, refunds, status checks, logon and reprint. JsonProperty
 * attributes map the terminal's field names onto clearer C# names. Success chooses the accept or
 * decline path, ResponseText is the decline message, and AnalysisData.REF is handed back as the
 * payment reference.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public class TransactionResponse : ResponseBase<TransactionResponseData>
    {
    }

    public class TransactionResponseData
    {
        [JsonProperty("TxnType")]
        public string TransactionType { get; set; }
        public string Merchant { get; set; }
        public string CardType { get; set; }
        public string CardName { get; set; }
        public string RRN { get; set; }
        public string DateSettlement { get; set; }
        /// <summary>
        /// Amounts are integers, which AmountHelpers.AmountToDecimal turns back into decimals.
        /// </summary>
        [JsonProperty("AmtCash")]
        public int CashAmount { get; set; }
        [JsonProperty("AmtTip")]
        public int TipAmount { get; set; }
        [JsonProperty("AmtPurchase")]
        public int PurchaseAmount { get; set; }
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
        /// Nullable, so a balance absent from the reply stays null instead of reading as zero.
        /// </summary>
        public int? AvailableBalance { get; set; }
        public int? ClearedFundsBalance { get; set; }
        public bool Success { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseText { get; set; }
        public string Date { get; set; }
        public string Catid { get; set; }
        public string Caid { get; set; }
        public int? Stan { get; set; }
        /// <summary>
        /// A reply can carry a single Receipt, a Receipts array, or both; HandlePrintResult prints
        /// each one it finds, the single receipt first.
        /// </summary>
        public ReceiptData[] Receipts { get; set; }
        public ReceiptData Receipt { get; set; }
        [JsonProperty("PurchaseAnalysisData")]
        public PurchaseAnalysisData AnalysisData { get; set; }
    }
}
