/*
 * JSON reply shared by purchase and refund calls, adding transaction details, receipt text and
 * amounts to the result and final message. Amounts are nullable, and the payment handlers turn a
 * missing value into 0. The handlers divide RefundAmount by 100 but use the other amounts as
 * given.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Verifone.Vcloud.Model
{
    class PurchaseRefundResponse : ResponseBase
    {
        [JsonProperty("txn_type")]
        public string TransactionType { get; set; }
        [JsonProperty("reference_id")]
        public string ReferenceId { get; set; }
        [JsonProperty("receipt")]
        public string Receipt { get; set; }
        [JsonProperty("total_amount")]
        public decimal? TotalAmount { get; set; }
        [JsonProperty("cash_amount")]
        public decimal? CashAmount { get; set; }
        [JsonProperty("tip_amount")]
        public decimal? TipAmount { get; set; }
        [JsonProperty("surcharge_amount")]
        public decimal? SurchargeAmount { get; set; }
        [JsonProperty("refund_amount")]
        public decimal? RefundAmount { get; set; }
        [JsonProperty("online_status")]
        public string OnlineStatus { get; set; }
        [JsonProperty("card_type")]
        public string CardType { get; set; }
    }
}
