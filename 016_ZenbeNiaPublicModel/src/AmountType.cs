/*
 * Whether an amount is a percentage or a dollar sum; Percent is 0.
 */
namespace ZenbeNia.Public.Model
{
    public enum AmountType
    {
        Percent, Dollar
    }
}
