using System.Collections.Generic;

namespace ZenbeNia.Api.Bridge
{
    /// <summary>
    /// Looks up the synced catalogue (products, categories, options, customers) in the till's own types, for
    /// code that holds only ids.
    /// </summary>
    public interface ILookupBridge
    {
        CustomerCategory GetCustomerCategoryUnsafe(int? customerCategoryId);
        Customer GetCustomerUnsafe(int customerId);
        IEnumerable<ZenbeNia.Public.Model.ProductOption2Item> GetOptions2(int[] option2Ids);
        Product GetProduct(int productID);
        ProductCategory GetProductCategory(int? categoryID);
        ProductCategory GetProductCategoryByProductId(int productID);
    }

    /// <summary>The lookup the program registers at start (App sets it to Legacy.BusinessLogic.LookupBridge).</summary>
    public static class LegacyBridge
    {
        public static ILookupBridge LookupBridge { get; set; }
    }
}
