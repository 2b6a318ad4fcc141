/*
 * Helpers that decide how a product behaves at the till. They find its options, which may come
 * from another product named by OptionsFrom, judge whether selling it needs a prompt, give its
 * quantity unit, and choose the name shown for a sale line. Lookups go through the lookup and sync
 * services passed in.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic.Sync;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public static class ProductExtensions
    {
        /// <summary>
        /// Returns null, not an empty sequence, when nothing is selected or there is no sync
        /// service. Otherwise it hands the selected option ids to the options2 holder.
        /// </summary>
        public static IEnumerable<ProductOption2Item> GetOptions2(SaleItemOption2[] selectedOptions2, ISyncService syncService)
        {
            if (selectedOptions2 == null || selectedOptions2.Length == 0)
                return null;

            if (syncService == null)
                return null;

            return syncService.Options2Holder.GetItems(selectedOptions2.Select(i => i.OptionId).ToArray());
        }
        
        /// <summary>
        /// Checks in this order: the product named by OptionsFrom having options, then options2
        /// held for this product, then the product's own options. lookupService is used only when
        /// OptionsFrom is set, and syncService only when allowOptions2 is true, so each may be null
        /// when its branch is skipped.
        /// </summary>
        public static bool HasOptionsOrLookup(this Product product, ILookupService lookupService, ISyncService syncService, bool allowOptions2 = true)
        {
            if (product.OptionsFrom.HasValue)
            {
                var optionsProduct = lookupService.LookupProduct(product.OptionsFrom.Value);
                if (optionsProduct != null && optionsProduct.HasOptions())
                    return true;
            }
            if (allowOptions2)
            {
                if (syncService.Options2Holder.HasOptions2(product))
                    return true;
            }
            return  product.HasOptions();
        }

        /// <summary>
        /// Follows OptionsFrom one step and keeps the original product if the target isn't found.
        /// Returns null when the resolved product has a null or empty Options array.
        /// </summary>
        public static Product GetOptionsProduct(this ILookupService lookupService, SaleItem item)
        {
            var product = lookupService.LookupProduct(item.ProductId);
            if (product != null)
            {
                if (product.OptionsFrom.HasValue) product = lookupService.LookupProduct(product.OptionsFrom.Value) ?? product;
            }
            if (product?.Options == null || product.Options.Length == 0) return null;
            return product;
        }

        /// <summary>
        /// Setting OptionsFrom counts as a prompt by itself, even when the product it names has no
        /// options.
        /// </summary>
        public static bool HasPrompt(this Product product)
        {
            return product.HasOptions() || (product.OptionsFrom.HasValue || product.HasAnySetting(Product.ProductSettings.OptionForced) || product.HasSetting2(ProductSettings2.AskForNotes) || (product.Recommendations != null && product.Recommendations.Length > 0) || product.ProductType == ProductType.Service);
        }

        /// <summary>
        /// The first matching setting wins: kg before hours before L. A product with none of them
        /// gets an empty suffix.
        /// </summary>
        public static string QuantitySuffix(this Product product)
        {
            if (product.HasSetting(Product.ProductSettings.SellInKg))
            {
                return "kg";
            }
            else if (product.HasSetting(Product.ProductSettings.SellInHours))
            {
                return "hours";
            }
            else if (product.HasSetting(Product.ProductSettings.SellInL))
            {
                return "L";
            }
            return string.Empty;
        }

        /// <summary>
        /// NotesIsName takes precedence over GiftVoucher. For a voucher, "Voucher A\nTo: Sam" gives
        /// "Voucher A". When the notes have no newline, or start with one, the full notes are
        /// returned.
        /// </summary>
        public static string GetDisplayName(this Product product, SaleItem item)
        {
            if (product.HasSetting(Product.ProductSettings.NotesIsName) && !string.IsNullOrEmpty(item.Notes))
            {
                return item.Notes;
            }

            if (product.HasSetting(Product.ProductSettings.GiftVoucher) && !string.IsNullOrEmpty(item.Notes))
            {
                var loc = item.Notes.IndexOf('\n');
                if (loc <= 0) return item.Notes;
                return item.Notes.Substring(0, loc);
            }

            return product.Name;
        }
    }
}
