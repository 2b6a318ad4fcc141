/*
 * Kinds of Epay product, numbered 0 to 2.
 */
namespace ZenbeNia.Public.Model.Epay.Epay
{
    public enum EpayProductType
    {
        PIN = 0,
        ETU = 1,
        GCD = 2
    }
}
