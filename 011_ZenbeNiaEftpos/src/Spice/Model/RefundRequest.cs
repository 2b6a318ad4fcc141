/*
 * JSON shapes for a refund. The request serializes with camelCase keys, while the reply payload
 * reads snake_case keys inside a SpiceResponse envelope. SignatureRequired sits beside the payload
 * rather than inside it.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Spice.Model;

public class RefundRequest
{
    [JsonProperty("posRefId")]
    public string? PosRefId { get; set; }

    /// <summary>
    /// Set by SpiceRefund from its decimal amount through DecimalToAmount.
    /// </summary>
    [JsonProperty("refundAmount")]
    public long RefundAmount { get; set; }

    /// <summary>
    /// SpiceRefund also sets this to false explicitly.
    /// </summary>
    [JsonProperty("suppressMerchantPassword")]
    public bool SuppressMerchantPassword { get; set; } = false;
}

public class RefundResponse : SpiceResponse<RefundResponseData>
{
    [JsonProperty("signatureRequired")]
    public SignatureRequiredData? SignatureRequired { get; set; }
}

public class RefundResponseData
{
    [JsonProperty("pos_ref_id")]
    public string? PosRefId { get; set; }
        
    [JsonProperty("success")]
    public bool Success { get; set; }
        
    [JsonProperty("refund_amount")]
    public long RefundAmount { get; set; }

    [JsonProperty("transaction_type")]
    public string? TransactionType { get; set; }
        
    [JsonProperty("error_detail")]
    public string? ErrorDetail { get; set; }
        
    [JsonProperty("customer_receipt")]
    public string? CustomerReceipt { get; set; }
        
    [JsonProperty("merchant_receipt")]
    public string? MerchantReceipt { get; set; }
}
