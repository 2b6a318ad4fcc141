/*
 * Merchant and register id fields serialized into the purchase, refund and pairing request bodies.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Verifone.Vcloud.Model
{
    public abstract class RequestBase
    {
        [JsonProperty("merchant_id")]
        public string MerchantId { get; set; }
        [JsonProperty("register_id")]
        public string RegisterId { get; set; }
    }
}
