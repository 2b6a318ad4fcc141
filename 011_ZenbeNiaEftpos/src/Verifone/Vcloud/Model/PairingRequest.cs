/*
 * Pairing request body that adds serial_no and merchant_name to the merchant and register ids from
 * RequestBase.
 */
namespace ZenbeNia.Eftpos.Verifone.Vcloud.Model
{
    public class PairingRequest : RequestBase
    {
        [Newtonsoft.Json.JsonProperty("serial_no")]
        public string SerialNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("merchant_name")]
        public string MerchantName { get; set; }
    }
}
