/*
 * JSON body for a purchase. TotalAmount already includes any cash-out, and a purchase without cash
 * sends CashAmount as null rather than 0. pos_prints_receipt follows the print-on-receipt-printer
 * setting.
 */
using System.Net.Sockets;
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Verifone.Vcloud.Model
{
    public class PurchaseRequest : RequestBase
    {
        [JsonProperty("reference_id")]
        public string Reference { get; set; }
        [JsonProperty("total_amount")]
        public decimal TotalAmount { get; set; }
        [JsonProperty("cash_amount")]
        public decimal? CashAmount { get; set; }
        [JsonProperty("mm_account_index")]
        public int? AccountIndex { get; set; }
        [JsonProperty("pos_prints_receipt")]
        public bool PrintsReceipt { get; set; }
    }
}
