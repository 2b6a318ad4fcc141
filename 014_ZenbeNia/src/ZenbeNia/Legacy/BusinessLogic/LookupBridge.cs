/*
 * Each LookupBridge member passes its argument to a matching static Lookup method and returns that
 * result unchanged. The only logic of its own is the null check in GetCustomerCategoryUnsafe.
 */
namespace ZenbeNia.Legacy.BusinessLogic
{
    using System.Collections.Generic;

    public class LookupBridge : ZenbeNia.Api.Bridge.ILookupBridge
    {
        public CustomerCategory GetCustomerCategoryUnsafe(int? customerCategoryId)
        {
            // A missing category id returns null here without calling Lookup, because the Lookup
            // method takes a plain int.
            if (!customerCategoryId.HasValue)
            {
                return null;
            }
            return Lookup.CustomerCategoryFromIdUnsafe(customerCategoryId.Value);
        }

        public Customer GetCustomerUnsafe(int customerId)
        {
            return Lookup.CustomerFromCustomerIdUnsafe(customerId);
        }

        public IEnumerable<ZenbeNia.Public.Model.ProductOption2Item> GetOptions2(int[] option2Ids)
        {
            return Lookup.ProductOption2(option2Ids);
        }

        public Product GetProduct(int productID)
        {
            return Lookup.ProductFromProductIdSafe(productID);
        }

        public ProductCategory GetProductCategory(int? categoryID)
        {
            // Unlike the customer category method, the nullable id is passed on as is, so Lookup
            // decides what a null id gives.
            return Lookup.ProductCategoryFromProductCategoryId(categoryID);
        }

        public ProductCategory GetProductCategoryByProductId(int productID)
        {
            return Lookup.ProductCategoryFromProductId(productID);
        }
    }
}
