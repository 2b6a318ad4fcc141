/*
 * Binds the generic response envelope to purchase result data.
 */
namespace ZenbeNia.Eftpos.Jalrera.Model
{
    public class PurchaseResponse : ResponseBase<PurchaseResponseData>
    {
    }
}
