/*
 * Kinds of discount, numbered 0 to 5 from Percent to SetPrice.
 */
namespace ZenbeNia.Public.Model
{
    public enum DiscountType
    {
        Percent = 0, Dollar = 1, AnyForPrice = 2, XthFree = 3, SalePercent = 4, SetPrice = 5
    }
}
