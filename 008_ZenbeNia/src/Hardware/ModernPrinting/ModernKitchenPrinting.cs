using ZenbeNia;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.ViewModels;
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using TheArtOfDev.HtmlRenderer.Core.Entities;
using TheArtOfDev.HtmlRenderer.WinForms;

namespace ZenbeNia.Hardware.ModernPrinting
{
    public static partial class ModernKitchenPrinting
    {
        /// <summary>
        /// Prints kitchen tickets. Nothing happens when there are no items or no printer name. Each
        /// copy re-runs the whole grouping, so with copies 2 and items on tickets 1 and 2, four
        /// tickets print in the order 1, 2, 1, 2. A copies value of zero or less prints nothing.
        /// </summary>
        public static void Print(SaleItem[] items, Table table, Sale sale, EcommerceOrderViewModel order, string staffName, string notes, string printerName, int copies)
        {
            if (items == null || items.Length == 0 || string.IsNullOrEmpty(printerName))
                return;

            for (var i = 0; i < copies; i++)
            {
                // Items are split by their product's kitchen ticket number, and each group goes to
                // the per-ticket Print overload with the shared sale and order details.
                foreach (var grp in items.GroupBy(item => item.GetProduct().KitchenTicketNumber))
                {
                    Print(grp.ToArray(), table, sale, order, staffName, notes, printerName);
                }
            }
        }

        /// <summary>
        /// Returns the item's category or, when useParent is set, that category's parent. It falls
        /// back to the item's own category, which may be null, when there is no parent id or the
        /// parent lookup fails.
        /// </summary>
        private static ProductCategory GetCategory(SaleItem p, bool useParent)
        {
            var category = p.GetProductCategory();
            if (useParent && category != null)
            {
                if (category.ParentId != null)
                {
                    var parent = Lookup.ProductCategorySafeFromProductCategory(category.ParentId.Value);
                    if (parent != null)
                        return parent;
                }
            }

            return category;
        }

        /// <summary>
        /// Appends the online order block. A "Scheduled" line with the time comes first if the
        /// order is scheduled. Next come the display id and either the delivery method or "PICK UP"
        /// in large bold text. The block ends with the customer name and phone, plus the address
        /// only for deliveries.
        /// </summary>
        private static void AppendOrderDetails(StringBuilder sb, EcommerceOrderViewModel order)
        {
            if (order.IsScheduled)
            {
                sb.Append(ModernReceipt.Hr);
                sb.Append("<p class='receipt center lm text-bold'>");
                // The text is HTML-encoded, so customer-entered values cannot inject markup into
                // the ticket.
                sb.AppendHtmlEncoded("Scheduled\r\n" + order.ScheduledTime);
                sb.Append("</p>");
            }

            sb.Append(ModernReceipt.Hr);
            sb.Append("<p class='receipt center lm text-2x text-bold'>");
            sb.AppendHtmlEncoded("#" + order.DisplayId + "\r\n");

            if (order.IsDelivery)
            {
                sb.AppendHtmlEncoded(order.DeliveryMethod);
            }
            else
            {
                sb.AppendHtmlEncoded("PICK UP");
            }
            sb.Append("</p>");

            sb.Append("<p class='receipt lm' style='font-size: 95%'>");
            sb.AppendHtmlEncoded(order.DeliveryName + "\r\n");
            sb.AppendHtmlEncoded(order.Phone + "\r\n");
            if (order.IsDelivery)
            {
                sb.AppendHtmlEncoded(order.DeliveryAddress);
            }
            sb.Append("</p>");
        }

        /// <summary>
        /// Appends one ticket line. It holds the product name and quantity, then the selected types
        /// and the second-level options, either joined on one line with " / " or one per line.
        /// After these come the line notes and the product's kitchen instructions. The useAllCaps
        /// value is true when the NoCaps flag is set, and it is passed to every name and option
        /// append. Notes and instructions are encoded without it.
        /// </summary>
        private static void KitchPrintLineItem(StringBuilder sb, SaleItem item)
        {
            var useAllCaps = BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.NoCaps);

            // Product
            var product = Lookup.ProductFromProductIdSafe(item.ProductID);
            // The kitchen name is used when set, then the normal name. A product that no longer
            // resolves prints as "DELETED".
            var productName = !string.IsNullOrEmpty(product?.KitchenName) ? product.KitchenName : product?.Name ?? "DELETED";
            if (product != null && product.HasSetting(Product.ProductSettings.UseNotesAsKitchenName) && !string.IsNullOrEmpty(item.Notes))
            {
                productName = item.Notes;
            }

            sb.Append("<p class='receipt item-product-name text-2x'>");
            // ProductNameOnly takes priority over the quantity layout settings and prints no
            // quantity at all.
            if (product != null && product.HasSetting(Product.ProductSettings.ProductNameOnly))
            {
                sb.AppendHtmlEncodedUpper(productName, useAllCaps);
            }
            else if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.QuantityFirst))
            {
                sb.Append($"<b>{item.Quantity.ToStringTrimTrailingZerosV2()} X </b>");
                sb.AppendHtmlEncodedUpper(productName, useAllCaps);
            }
            else
            {
                sb.AppendHtmlEncodedUpper(productName, useAllCaps);
                sb.Append($"<b> X {item.Quantity.ToStringTrimTrailingZerosV2()}</b>");
            }
            sb.Append("</p>");

            // Product Sub Products
            if (item.SelectedTypes != null && item.SelectedTypes.Count > 0)
            {
                sb.Append("<p class='receipt text-2x item-product-options'>");
                if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.ItemsOneLine))
                {
                    sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                    sb.AppendHtmlEncodedUpper(String.Join(" / ", item.SelectedTypes.Select(t => t.Name)), useAllCaps);
                }
                else
                {
                    foreach (var subProduct in item.SelectedTypes.Select(t => t.Name))
                    {
                        sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                        sb.AppendHtmlEncodedUpper(subProduct, useAllCaps);
                        sb.Append("<br />");
                    }
                }
                sb.Append("</p>");
            }

            // Product Options
            if (item.Option2Ids != null && item.Option2Ids.Length > 0)
            {
                // Option ids are resolved against the synced option list. Ids with no match are
                // dropped, and if none resolve, no paragraph is written.
                var productOptions2 = item.Option2Ids.Select(o2id => ProductSync.Products.Options2Items.FirstOrDefault(o => o.Id == o2id)).Where(o => o != null).ToList();
                if (productOptions2.Count > 0)
                {
                    sb.Append("<p class='receipt text-2x item-product-options'>");
                    if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.ItemsOneLine))
                    {
                        sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                        sb.AppendHtmlEncodedUpper(String.Join(" / ", productOptions2.Select(o => o.Name)), useAllCaps);
                    }
                    else
                    {
                        foreach (var option in productOptions2.Select(o => o.Name))
                        {
                            sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                            sb.AppendHtmlEncodedUpper(option, useAllCaps);
                            sb.Append("<br />");
                        }
                    }
                    sb.Append("</p>");
                }
            }

            // Item Line Notes
            if (!String.IsNullOrEmpty(item.Notes) && BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.ShowLineNotesWithoutSetting) && (product == null || !product.HasSetting(Product.ProductSettings.UseNotesAsKitchenName)))
            {
                sb.Append("<p class='receipt item-notes' style='font-style: italic;'>");
                sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                sb.AppendHtmlEncoded(item.Notes);
                sb.Append("</p>");
            }

            if (!String.IsNullOrEmpty(product?.KitchenInstructions))
            {
                sb.Append("<p class='receipt item-kitchen-instructions' style='font-style: italic;'>");
                sb.AppendHtmlEncoded(product.KitchenInstructions);
                sb.Append("</p>");
            }
        }

        /// <summary>
        /// Renders a finished HTML ticket to a named printer with GDI+ through HtmlRenderer, using
        /// the margins from the kitchen printer settings.
        /// </summary>
        private class KitchenPrintTask
        {
            public void Print(string printerName, string html)
            {
                if (string.IsNullOrEmpty(printerName))
                    return;

                try
                {
                    var pd = ModernPrintingHelpers.CreatePrintDocument(printerName);

                    pd.PrintPage += (s, e) =>
                    {
                        var g = e.Graphics;

                        // The bottom margin is turned into filler paragraphs at one per 40 units,
                        // rounded up. For example, 100 gives 2.5, which becomes 3 dot lines, and 0
                        // adds none.
                        var bottomMarginAdd = (int)Math.Ceiling((decimal)LocalSettings.Values.ModernKitchenPrinterSettings.BottomMargin / 40);

                        for (int i = 0; i < bottomMarginAdd; i++)
                        {
                            html += "<p style=\"margin-top: 10px\">.</p>";
                        }

                        // For example, a page 280 wide with left and right margins of 10 renders
                        // into a width of 260, starting at the left and top margins.
                        var width = e.PageBounds.Width - LocalSettings.Values.ModernKitchenPrinterSettings.LeftMargin - LocalSettings.Values.ModernKitchenPrinterSettings.RightMargin;
                        var x = LocalSettings.Values.ModernKitchenPrinterSettings.LeftMargin;
                        var y = LocalSettings.Values.ModernKitchenPrinterSettings.TopMargin;

                        HtmlRender.RenderGdiPlus(g, html, x, y, width);
                    };

                    pd.Print();
                }
                catch (Exception ex)
                {
                    Log.Crititcal("Print error", ex);
                    ErrorMessageBox.ShowAsync("Receipt Error", ex.Message);
                }
            }
        }
    }
}
