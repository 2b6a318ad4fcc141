/*
 * Builds the text shown for a sale item's chosen options and decides how its notes are shown.
 * Three option sources are tried in a fixed order, SelectedOptions, then SelectedOptions2, then
 * Option2Ids, and only the first non-empty one is used. The latter two hold ids resolved against
 * the caller's option2Items, and unmatched ids are dropped. ProductName and ShowNotes share the
 * NotesIsName test, so notes used as the name are not shown again as notes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
    public static class SaleItemDisplay
    {
        /// <summary>
        /// True when any of the three option sources is non-null and has at least one entry; these
        /// are the same checks that pick a branch in SelectedOptionsDisplay.
        /// </summary>
        public static bool DisplaySelectedOptions(this SaleItem item)
        {
            return
                (!(item.SelectedOptions == null || !item.SelectedOptions.Any()) ||
                 !(item.SelectedOptions2 == null || !item.SelectedOptions2.Any()) ||
                 !(item.Option2Ids == null || !item.Option2Ids.Any())
                    );
        }

        public static string SelectedOptionsDisplay(this SaleItem item,
            IEnumerable<ProductOption2Item> option2Items = null)
        {
            // A positive AddToPrice is appended as " +" plus the formatted price, and sorting runs
            // on the finished text, price suffix included.
            if (item.SelectedOptions != null && item.SelectedOptions.Any())
            {
                // old option functionality- doesn't relate to product parts
                return string.Join(" / ",
                    item.SelectedOptions.Select(s => s.AddToPrice > 0m ? s.Name + " +" + Finance.FormatTrimTrailingZeros(s.AddToPrice) : s.Name).OrderBy(s => s));
            }

            // Keeps the order of SelectedOptions2 rather than sorting, and GetOptionsText appends
            // the price after a single space without a plus sign.
            if (item.SelectedOptions2 != null && item.SelectedOptions2.Any())
            {
                // new option functionality - related to product parts
                return string.Join(" / ",
                    GetOptionsText(option2Items, item.SelectedOptions2, true));
            }

            if (item.Option2Ids != null && item.Option2Ids.Any())
            {
                // Each id is looked up in option2Items; with option2Items null every lookup gives
                // null, and repeated ids produce repeated entries.
                var options = item.Option2Ids.Select(o2id =>
                {
                    return option2Items?.FirstOrDefault(o => o.Id == o2id);
                });

                return string.Join(" / ", options.Where(o => o != null).Select(s => s.AddsToPrice > 0m
                    ? s.Name + " +" + Finance.FormatTrimTrailingZeros(s.AddsToPrice.GetValueOrDefault())
                    : s.Name).OrderBy(s => s));
            }

            return string.Empty;
        }

        /// <summary>
        /// Formats each selected option in array order and drops those whose id has no match in
        /// option2Items; the result is lazy, so lookups run when it is enumerated.
        /// </summary>
        public static IEnumerable<string> GetOptionsText(IEnumerable<ProductOption2Item> option2Items,
            SaleItemOption2[] selectedOptions, bool includePrice)
        {
            return selectedOptions.Select(option => Format(option2Items, option, includePrice))
                .Where(text => !string.IsNullOrEmpty(text));
        }

        private static string Format(IEnumerable<ProductOption2Item> optionItems, SaleItemOption2 selectedOption,
            bool includePrice)
        {
            var optionItem = optionItems?.FirstOrDefault(i => i.Id == selectedOption.OptionId);

            if (optionItem == null)
            {
                return string.Empty;
            }

            // Only a null or zero price, or includePrice false, gives the bare name; a negative
            // price is still appended.
            if (optionItem.AddsToPrice == 0m || optionItem.AddsToPrice == null || !includePrice)
            {
                return optionItem.Name;
            }

            return optionItem.Name + " " + Finance.FormatTrimTrailingZeros(optionItem.AddsToPrice.GetValueOrDefault());
        }

        private static string FormatNameOnly(IEnumerable<ProductOption2Item> option2Items, SaleItemOption2 o)
        {
            var optionItem = option2Items?.FirstOrDefault(i => i.Id == o.OptionId);

            if (optionItem == null)
            {
                return string.Empty;
            }

            return optionItem.Name;
        }

        /// <summary>
        /// Same source order as SelectedOptionsDisplay but without prices; the first and third
        /// branches sort the names, the second keeps array order.
        /// </summary>
        public static string SelectedOptionsDisplayName(this SaleItem item,
            IEnumerable<ProductOption2Item> option2Items = null)
        {
            if (item.SelectedOptions != null && item.SelectedOptions.Any())
            {
                // old option functionality- doesn't relate to product parts
                return string.Join(" / ",
                    item.SelectedOptions.Select(s => s.Name).OrderBy(s => s));
            }

            if (item.SelectedOptions2 != null && item.SelectedOptions2.Any())
            {
                // new option functionality - related to product parts
                return string.Join(" / ",
                    item.SelectedOptions2.Select(o => FormatNameOnly(option2Items, o)).Where(oo => !string.IsNullOrEmpty(oo)));
            }

            if (item.Option2Ids != null && item.Option2Ids.Any())
            {
                var options = item.Option2Ids.Select(o2id => option2Items?.FirstOrDefault(o => o.Id == o2id));

                return string.Join(" / ", options.Where(o => o != null).Select(s => s.Name).OrderBy(s => s));
            }

            return string.Empty;
        }

        [Obsolete("Use ProductNameDisplay")]
        public static string ProductName(Product product, SaleItem item)
        {
            // The notes replace the product name only when notes are non-empty and the product has
            // the NotesIsName setting.
            if (!NotesIsName(product, item))
            {
                return product.Name;
            }

            return item.Notes;
        }

        private static bool NotesIsName(Product product, SaleItem item)
        {
            var notesIsName = false;

            if (string.IsNullOrEmpty(item.Notes))
            {
                notesIsName = false;
            }
            else if (product.HasSetting(Product.ProductSettings.NotesIsName))
            {
                notesIsName = true;
            }

            return notesIsName;
        }

        public static bool ShowNotes(Product product, SaleItem item)
        {
            // Notes appear only when non-empty, not already used as the name, not flagged for use
            // as a message, and the product is none of the three listed types.
            return (!string.IsNullOrEmpty(item.Notes)) && (!NotesIsName(product, item))
                   && (!product.HasSetting2(ProductSettings2.NotesUsageAsMessage))
                   && (product.ProductType != ProductType.SoftkeyHistory) && (product.ProductType != ProductType.OrderEntryKeyboard)
                   && (product.ProductType != ProductType.PaymentSectionTab);
        }
    }
}
