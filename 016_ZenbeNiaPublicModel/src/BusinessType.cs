/*
 * Kinds of business, with None at 0 and Beauty at 4.
 */
namespace ZenbeNia.Public.Model
{
    public enum BusinessType
    {
        None = 0,
        Hospitality = 1,
        Retail = 2,
        Grocery = 3,
        Beauty = 4
    }
}
