/*
 * Kinds of search result, numbered from 0 in order with Customer first.
 */
namespace ZenbeNia.Public.Model.Search
{
    public enum SearchItemType
    {
        Customer = 0,
        CustomerCategory,
        Product,
        ProductCategory,
        Store,
        Supplier,
        PointId,
        Staff,
        PaymentMethod
    }
}
