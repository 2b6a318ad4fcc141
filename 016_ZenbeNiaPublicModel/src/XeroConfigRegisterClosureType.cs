/*
 * Ways a register closure is summarised: sales summary, by product or by category, numbered 0 to
 * 2.
 */
namespace ZenbeNia.Public.Model
{
    public enum XeroConfigRegisterClosureType
    {
        SalesSummary = 0,
        ByProduct = 1,
        ByProductCategory = 2
    }
}
