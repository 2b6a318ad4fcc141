/*
 * The signature step of a refund: receiptToSign is printed, and posRefId is polled.
 */
namespace ZenbeNia.Eftpos.Spice.Model;

public class SignatureRequiredData
{
    public string? requestId { get; set; }
    public string? posRefId { get; set; }
    public string? receiptToSign { get; set; }
}
