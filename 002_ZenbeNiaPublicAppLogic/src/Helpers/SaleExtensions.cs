/*
 * Reports whether a sale still needs an ID check. Completed sales never do. Otherwise the result
 * is true when any item's product requires ID and that item is not yet marked verified, and a null
 * item list counts as empty.
 */
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public static class SaleExtensions
    {
        public static bool RequiredIdVerification(this Sale sale, ILookupService lookupService)
        {
            if (SaleCalculator.IsCompleted(sale)) return false;

            foreach (var item in sale.Items ?? System.Array.Empty<SaleItem>())
            {
                var product = lookupService.LookupProductSafe(item.ProductId);
                if (product.HasSetting(Product.ProductSettings.RequiresId) && !item.GetSetting(SaleItemSettings.IdVerified))
                    return true;
            }

            return false;
        }
    }
}
