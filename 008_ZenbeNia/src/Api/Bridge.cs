using System.Collections.Generic;

namespace ZenbeNia.Api.Bridge
{
    /// <summary>
    /// Looks up the synced catalogue (products, categories, options, customers) in the shared model's types, for
    /// code that holds only ids.
    /// </summary>
    public interface ILookupBridge
    {
        ZenbeNia.Public.Model.CustomerCategory GetCustomerCategoryUnsafe(int? customerCategoryId);
        ZenbeNia.Public.Model.Customer GetCustomerUnsafe(int customerId);
        IEnumerable<ZenbeNia.Public.Model.ProductOption2Item> GetOptions2(int[] option2Ids);
        ZenbeNia.Public.Model.Product GetProduct(int productID);
        ZenbeNia.Public.Model.ProductCategory GetProductCategory(int? categoryID);
        ZenbeNia.Public.Model.ProductCategory GetProductCategoryByProductId(int productID);
    }

    /// <summary>The lookup the program registers at start (App sets it to Legacy.BusinessLogic.LookupBridge).</summary>
    public static class LegacyBridge
    {
        public static ILookupBridge LookupBridge { get; set; }
    }
}
