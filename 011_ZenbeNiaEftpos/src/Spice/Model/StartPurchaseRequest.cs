/*
 * Purchase start payload; tip, surcharge and cashout may be left null, unlike purchaseAmount.
 */
namespace ZenbeNia.Eftpos.Spice.Model;

public class StartPurchaseRequest
{
    public string? posRefId { get; set; }
    public long purchaseAmount { get; set; }
    public long? tipAmount { get; set; }
    public long? surchargeAmount { get; set; }
    public long? cashoutAmount { get; set; }
    public bool promptForCashout { get; set; }
}
