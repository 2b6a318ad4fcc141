/*
 * JSON shapes for a purchase reply: a SpiceResponse envelope holding PurchaseResponseData, plus
 * optional signature details at envelope level.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Spice.Model;

public class PurchaseResponse : SpiceResponse<PurchaseResponseData>
{
    [JsonProperty("signatureRequired")]
    public SignatureRequiredData? SignatureRequired { get; set; }
}

public class PurchaseResponseData
{
    /// <summary>
    /// Unlike the snake_case keys around it, this property binds to the JSON key PosRefId.
    /// </summary>
    [JsonProperty("PosRefId")]
    public string? pos_ref_id { get; set; }

    [JsonProperty("success")]
    public bool Success { get; set; }
        
    [JsonProperty("purchase_amount")]
    public long PurchaseAmount { get; set; }
        
    [JsonProperty("error_detail")]
    public string? ErrorDetail { get; set; }
        
    [JsonProperty("host_response_text")]
    public string? HostResponseText { get; set; }

    [JsonProperty("customer_receipt")]
    public string? CustomerReceipt { get; set; }
        
    [JsonProperty("merchant_receipt")]
    public string? MerchantReceipt { get; set; }
}
