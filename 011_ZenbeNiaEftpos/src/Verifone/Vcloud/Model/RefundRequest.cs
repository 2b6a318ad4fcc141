/*
 * JSON body for a refund. The refund process fills RefundAmount with the amount multiplied by 100,
 * so 12.50 is sent as 1250.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Verifone.Vcloud.Model
{
    public class RefundRequest : RequestBase
    {
        [JsonProperty("reference_id")]
        public string Reference { get; set; }
        [JsonProperty("refund_amount")]
        public decimal RefundAmount { get; set; }
        [JsonProperty("mm_account_index")]
        public int? AccountIndex { get; set; }
        [JsonProperty("pos_prints_receipt")]
        public bool PrintsReceipt { get; set; }
    }
}
