/*
 * Builds an HTML order ticket for an e-commerce sale and passes it to the shared printing helper.
 * Print adds a style block, a title, the order details from AppendOrderDetails, one block per item
 * from PrintItem, the sale notes and a paid or unpaid banner, with horizontal rules between the
 * sections. Markup is appended as raw text, while all order and product text goes through the
 * helper's HTML-encoding methods. A single StringBuilder is passed through every method, so
 * sections print in the order they are appended.
 */
using ZenbeNia.Api;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.ViewModels;
using System.Linq;
using System.Text;

namespace ZenbeNia.Hardware.ModernPrinting
{
    public static class EcommerceOrderPrinting
    {
        public static void Print(EcommerceOrderViewModel order, Sale sale, string printerName)
        {
            // Nothing prints when the sale is null, the sale has no items, or no printer name is
            // given. A null order only skips the details block.
            if (sale?.Items == null || sale.Items.Count == 0 || string.IsNullOrEmpty(printerName))
                return;

            var sb = new StringBuilder();

            ModernPrintingHelpers.AppendBasicStyle(sb);

            sb.Append("<p class='receipt center lm' style='font-size: 120%; font-weight: bold'>");
            ModernPrintingHelpers.AppendHtmlEncodedUpper(sb, "E-commerce Order");
            sb.Append("</p>");

            if (order != null)
                AppendOrderDetails(sb, order);

            sb.Append(ModernReceipt.Hr);

            foreach (var item in sale.Items)
                PrintItem(sb, item);

            sb.Append(ModernReceipt.Hr);

            if (!string.IsNullOrEmpty(sale.Notes))
            {
                sb.Append("<p>");
                ModernPrintingHelpers.AppendHtmlEncoded(sb, sale.Notes);
                sb.Append("</p>");

                sb.Append(ModernReceipt.Hr);
            }

            sb.Append("<p class='receipt center' style='font-size: 120%; font-weight: bold'>");
            try
            {
                var paid = Api.Finance.GetPaymentTotal(sale.Payments);
                var remaining = Api.Finance.GetSaleTotal(sale.Items, sale.DiscountPercent, (decimal)0) - paid;
                ModernPrintingHelpers.AppendHtmlEncodedUpper(sb, remaining < 0.1M ? "PAID" : "UNPAID");
            }
            catch
            {
                ModernPrintingHelpers.AppendHtmlEncodedUpper(sb, "Unpaid/Paid Unknown. Please check");
            }
            sb.Append("</p>");

            sb.Append(ModernReceipt.Hr);

            ModernPrintingHelpers.SendToPrinterAsync(sb);
        }

        private static void AppendOrderDetails(StringBuilder sb, EcommerceOrderViewModel order)
        {
            // Scheduled orders get an extra rule and the scheduled time above the order number.
            if (order.IsScheduled)
            {
                sb.Append(ModernReceipt.Hr);

                sb.Append("<p class='receipt center lm bold' style='font-size: 100%'>");
                ModernPrintingHelpers.AppendHtmlEncoded(sb, "Scheduled\r\n" + order.ScheduledTime);
                sb.Append("</p>");
            }

            sb.Append(ModernReceipt.Hr);

            sb.Append("<p class='receipt center lm bold' style='font-size: 110%'>");
            ModernPrintingHelpers.AppendHtmlEncoded(sb, "#" + order.DisplayId + "\r\n");
            // Delivery orders show their delivery method and, further down, the address. Any other
            // order is labelled PICK UP and prints no address.
            if (order.IsDelivery)
                ModernPrintingHelpers.AppendHtmlEncoded(sb, order.DeliveryMethod);
            else
                ModernPrintingHelpers.AppendHtmlEncoded(sb, "PICK UP");
            sb.Append("</p>");

            sb.Append("<p class='receipt lm' style='font-size: 95%'>");
            ModernPrintingHelpers.AppendHtmlEncoded(sb, order.DeliveryName + "\r\n");
            ModernPrintingHelpers.AppendHtmlEncoded(sb, order.Phone + "\r\n");
            if (order.IsDelivery)
                ModernPrintingHelpers.AppendHtmlEncoded(sb, order.DeliveryAddress);
            sb.Append("</p>");
        }

        private static void PrintItem(StringBuilder sb, SaleItem item)
        {
            _ = ProductSync.Products;

            var product = Lookup.ProductFromProductIdSafe( item.ProductID);

            // The kitchen name is used first, then the product name, and DELETED when the lookup
            // returns no product. For example, an empty KitchenName and a Name of "Soup" prints
            // SOUP.
            var name = !string.IsNullOrEmpty(product?.KitchenName) ? product.KitchenName : product?.Name ?? "DELETED";

            sb.Append("<p class='receipt' style='font-size: 110%'>");
            // The quantity has trailing zeros trimmed and sits in bold before the upper-cased
            // name, as in "2 X SOUP".
            sb.Append("<b>" + item.Quantity.ToStringTrimTrailingZeros() + " X </b>");
            ModernPrintingHelpers.AppendHtmlEncodedUpper(sb, name);
            sb.Append("</p>");

            if (item.SelectedTypes != null && item.SelectedTypes.Count > 0)
            {
                sb.Append("<p class='receipt' style='font-size: 105%'>");

                // With the CSV flag set in the business profile, all selected types share one
                // indented line joined by " / ". Without it, each type gets its own indented line.
                if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintProductTypesCsv))
                {
                    sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                    ModernPrintingHelpers.AppendHtmlEncodedUpper(sb, string.Join(" / ", item.SelectedTypes.Select(t => t.Name)));
                }
                else
                {
                    foreach (var t in item.SelectedTypes.Select(t => t.Name))
                    {
                        sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                        ModernPrintingHelpers.AppendHtmlEncodedUpper(sb, t);
                        sb.Append("<br />");
                    }
                }

                sb.Append("</p>");
            }

            // Item notes keep their original case, unlike names and types, and are set in italics.
            if (!string.IsNullOrEmpty(item.Notes))
            {
                sb.Append("<p class='receipt' style='font-style: italic;'>");
                sb.Append("&nbsp;&nbsp;&nbsp;&nbsp;");
                ModernPrintingHelpers.AppendHtmlEncoded(sb, item.Notes);
                sb.Append("</p>");
            }
        }
    }
}
