/*
 * Carries the terminal's result for a purchase, cash-out or refund request. The purchase and
 * refund payment classes read only Success, ResponseText and PurchaseAmount from it. The other
 * properties keep the rest of the reply, such as card, reference, balance and receipt details.
 */
using Newtonsoft.Json;
using ZenbeNia.Eftpos.Linkly.Model;

namespace ZenbeNia.Eftpos.Jalrera.Model
{
    public class PurchaseResponseData
    {
        /// <summary>
        /// JsonProperty maps the short wire keys to longer property names; unmarked properties bind
        /// under their own names.
        /// </summary>
        [JsonProperty("TxnType")]
        public string TransactionType { get; set; }
        public string Merchant { get; set; }
        public string CardType { get; set; }
        public string CardName { get; set; }
        public string RRN { get; set; }
        public string DateSettlement { get; set; }
        /// <summary>
        /// Amounts arrive as integers; Purchase turns PurchaseAmount back into a decimal with
        /// AmountHelpers.AmountToDecimal.
        /// </summary>
        [JsonProperty("AmtCash")]
        public int CashAmount { get; set; }
        [JsonProperty("AmtTip")]
        public int TipAmount { get; set; }
        [JsonProperty("AmtPurchase")]
        public int PurchaseAmount { get; set; }
        public long AuthCode { get; set; }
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
        /// Nullable, so they stay null when the reply omits them rather than reading as zero.
        /// </summary>
        public int? AvailableBalance { get; set; }
        public int? ClearedFundsBalance { get; set; }
        /// <summary>
        /// A string, not a bool: callers count a transaction as accepted only when it is exactly
        /// "1".
        /// </summary>
        public string Success { get; set; }
        public string ResponseCode { get; set; }
        public string ResponseText { get; set; }
        public string Date { get; set; }
        public string Catid { get; set; }
        public string Caid { get; set; }
        public int? Stan { get; set; }
        public Linkly.Model.ReceiptData[] Receipts { get; set; }
    }
}
