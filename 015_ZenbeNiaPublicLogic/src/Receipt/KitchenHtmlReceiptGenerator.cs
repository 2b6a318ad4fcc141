/*
 * Builds kitchen-ticket HTML fragments by appending to a caller's StringBuilder. The Append…Upper
 * helpers HTML-encode text, optionally upper-case it, and turn line breaks into <br /> tags, and
 * every other method writes its text through them. AppendCategorisedItems walks item groups,
 * writing a category heading unless the profile hides names, then passes each sale item to
 * KitchenPrintLineItem. That method looks up the item's product and writes its name and quantity,
 * its options, notes and kitchen instructions as styled paragraphs. The profile's UpperCase
 * kitchen-ticket setting decides upper-casing for all of it.
 */
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace ZenbeNia.Public.Logic.Receipt
{
    public static partial class KitchenHtmlReceiptGenerator
    {
        /// <summary>
        /// Unlike the other helpers this has no empty-text guard, so an empty string still produces
        /// an empty zero-margin paragraph.
        /// </summary>
        public static void AppendHtmlEncodedParagraphUpper(this StringBuilder sb, string text, bool upper)
        {
            sb.Append("<p style=\"margin-bottom: 0; margin-top: 0;\">" + WebUtility.HtmlEncode(upper ? text.ToUpper() : text).Replace("\r\n", "<br />").Replace("\n", "<br />") + "</p>");
        }

        public static void AppendHtmlEncodedLineUpper(this StringBuilder sb, string text, bool upper)
        {
            // Null or empty text writes nothing, not even a line break.
            if (string.IsNullOrEmpty(text))
                return;

            // The appended "\r\n" becomes a trailing <br />, so "Ready" is written as "Ready<br
            // />".
            sb.AppendHtmlEncodedUpper(text + "\r\n", upper);
        }

        public static void AppendHtmlEncodedUpper(this StringBuilder sb, string text, bool upper)
        {
            if (string.IsNullOrEmpty(text))
                return;

            // Upper-casing happens before encoding so entities stay valid: encoding first would
            // turn "&amp;" into "&AMP;".
            if (upper)
                text = text.ToUpper();

            // Encoding must come before inserting <br /> or the tags would be escaped, and "\r\n"
            // is replaced before "\n" so a Windows break yields one tag rather than a stray
            // carriage return plus a tag.
            sb.Append(WebUtility.HtmlEncode(text).Replace("\r\n", "<br />").Replace("\n", "<br />"));
        }

        /// <summary>
        /// Large centred heading; an empty value still leaves an empty paragraph because the
        /// encoder skips only the text.
        /// </summary>
        private static void AppendHeader(StringBuilder sb, string v, bool upper)
        {
            sb.Append("<p class='receipt center lm  text-3x'>");
            sb.AppendHtmlEncodedUpper(v, upper);
            sb.Append("</p>");
        }


        private static void AppendSubheader(StringBuilder sb, string v, bool upper)
        {
            sb.Append("<p class='receipt center lm bold'>");
            sb.AppendHtmlEncodedUpper(v, upper);
            sb.Append("</p>");
        }

        private static void AppendCategorisedItems(StringBuilder sb, BusinessProfile profile, Product[] products, ProductOption2Item[] options, List<IGrouping<ProductCategory, SaleItem>> categorisedItems)
        {
            // Read once here, although KitchenPrintLineItem reads the same setting again for each
            // item.
            var kitchenTicketUpper = profile.HasKitchenTicketSetting(KitchenTicketSettings.UpperCase);
            int categoryCount = 0;
            // A null group list is treated as empty, so the Count check below is only reached when
            // the list exists.
            foreach (var g in categorisedItems ?? [])
            {
                categoryCount++;
                if (!profile.HasKitchenTicketSetting(KitchenTicketSettings.GroupByCategoryHideNames))
                {
                    sb.Append("<p class='receipt center lm bold item-category-name'>");
                    // Items grouped under a null category key are labelled "Other".
                    sb.AppendHtmlEncodedUpper(g.Key == null ? "Other" : g.Key.Name, kitchenTicketUpper);
                    sb.Append("</p>");
                }

                foreach (var item in g)
                {
                    KitchenPrintLineItem(sb, item, profile, products, options);
                }

                // The counter is bumped before this check, so a break follows every group but the
                // last: with three groups, breaks come after the first and second.
                if (categoryCount < categorisedItems.Count)
                {
                    sb.Append("<br />");
                }
            }
        }

        /// <summary>
        /// Resolves an item's category for grouping. A product missing from the array becomes
        /// Product.DeletedProduct. With useParent, a parent that cannot be found falls back to the
        /// child category, and no category at all gives ProductCategory.NoCategory instead of null.
        /// </summary>
        private static ProductCategory GetCategoryByProductId(SaleItem item, Product[] products, ProductCategory[] categories, bool useParent)
        {
            var product = products.FirstOrDefault(p => p.Id == item.ProductId) ?? Product.DeletedProduct;
            var category = categories.FirstOrDefault(p => p.Id == product.CategoryId);
            if(useParent && category?.ParentId != null)
            {
                var parent = categories.FirstOrDefault(c => c.Id == category.ParentId);
                if (parent != null) return parent;
            }
            return category ?? ProductCategory.NoCategory;
        }

        private static void KitchenPrintLineItem(StringBuilder sb, SaleItem item, BusinessProfile profile, Product[] products, ProductOption2Item[] options)
        {
            var kitchenTicketUpper = profile.HasKitchenTicketSetting(KitchenTicketSettings.UpperCase);

            var product = products.FirstOrDefault(p => p.Id == item.ProductId) ?? Product.DeletedProduct;

            // The ?? binds tighter than ?:, so a non-empty KitchenName wins, else Name, and
            // "DELETED" is used only when Name is null; an empty Name stays empty.
            var name = !string.IsNullOrEmpty(product.KitchenName) ? product.KitchenName : product.Name ?? "DELETED";
            // When notes serve as the name they are not printed again as notes further down.
            if (product.HasSetting(Product.ProductSettings.NotesIsName) && !string.IsNullOrEmpty(item.Notes))
                name = item.Notes;

            sb.Append("<p class='receipt text-3x item-product-name'>");

            // Zero-priced menu titles print as a bare heading with no quantity.
            if (product.HasSetting2(ProductSettings2.MenuTitleNoPrice) && item.Price == decimal.Zero)
            {
                sb.AppendHtmlEncodedUpper(name, kitchenTicketUpper); //Title only For kitchen display
            }
            else
            {
                // Chooses layout: "2 X Burger" with QuantityThenName, otherwise "Burger X 2", with
                // the quantity in bold.
                if (profile.HasKitchenTicketSetting(KitchenTicketSettings.QuantityThenName))
                {
                    sb.Append("<b class=\"text-3x\">" + item.Quantity.ToStringTrimTrailingZerosV2() + " X </b>");
                    sb.AppendHtmlEncodedUpper(name, kitchenTicketUpper);
                }
                else
                {
                    sb.AppendHtmlEncodedUpper(name, kitchenTicketUpper);
                    sb.Append("<b class=\"text-3x\"> X " + item.Quantity.ToStringTrimTrailingZerosV2() + "</b>");
                }
            }
            sb.Append("</p>");

            // With OptionsOnSingleLine, options share one indented line joined by " / " (for
            // example "Large / No ice"); otherwise each gets its own indented line ending in a
            // break.
            if (item.SelectedOptions != null && item.SelectedOptions.Length > 0)
            {
                sb.Append("<p class='receipt text-2x item-product-options'>");
                if (profile.HasKitchenTicketSetting(KitchenTicketSettings.OptionsOnSingleLine))
                {
                    sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                    sb.AppendHtmlEncodedUpper(string.Join(" / ", item.SelectedOptions.Select(o => o.Name)), kitchenTicketUpper);
                }
                else
                {
                    foreach (var o in item.SelectedOptions)
                    {
                        sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                        sb.AppendHtmlEncodedUpper(o.Name, kitchenTicketUpper);
                        sb.Append("<br />");
                    }
                }
                sb.Append("</p>");
            }
            // The second option set needs the options lookup to turn selections into text, but
            // uses the same single-line or one-per-line layout.
            if (item.SelectedOptions2 != null && item.SelectedOptions2.Length > 0)
            {
                sb.Append("<p class='receipt text-2x item-product-options'>");
                if (profile.HasKitchenTicketSetting(KitchenTicketSettings.OptionsOnSingleLine))
                {
                    sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                    sb.AppendHtmlEncodedUpper(string.Join(" / ", SaleItemDisplay.GetOptionsText(options, item.SelectedOptions2, false)), kitchenTicketUpper);
                }
                else
                {
                    foreach (var o in SaleItemDisplay.GetOptionsText(options, item.SelectedOptions2, false))
                    {
                        sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                        sb.AppendHtmlEncodedUpper(o, kitchenTicketUpper);
                        sb.Append("<br />");
                    }
                }
                sb.Append("</p>");
            }

            // Notes print only when the ItemNotes setting is on and they have not already been
            // used as the product name.
            if (!string.IsNullOrEmpty(item.Notes) && profile.HasKitchenTicketSetting(KitchenTicketSettings.ItemNotes) && !product.HasSetting(Product.ProductSettings.NotesIsName))
            {
                sb.Append("<p class='receipt text-2x text-italic item-notes'>");
                sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                sb.AppendHtmlEncodedUpper(item.Notes, kitchenTicketUpper);
                sb.Append("</p>");
            }

            // Kitchen instructions come from the product, not the sale item, so they repeat on
            // every line for that product.
            if (!string.IsNullOrEmpty(product.KitchenInstructions))
            {
                sb.Append("<p class='receipt text-italic item-kitchen-instructions'>");
                sb.AppendHtmlEncodedUpper(product.KitchenInstructions, kitchenTicketUpper);
                sb.Append("</p>");
            }
        }

        /// <summary>
        /// A div whose appearance depends entirely on the "line" CSS class.
        /// </summary>
        public static string Hr => "<div class=\"line\"></div>";
    }
}
