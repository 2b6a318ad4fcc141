/*
 * Builds one kitchen ticket as styled text in a StringBuilder and hands the finished string to the
 * print queue. The header, category headings, notes and paid line are each added only when the
 * business's ticket-settings flags ask for them. The printer is not driven from here: the ticket
 * only prints when PrintTaskQueue runs the queued KitchenPrintTask.
 */
using System;
using System.Linq;
using System.Text;
using ZenbeNia.Legacy.BusinessLogic.Printing;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.ViewModels;

namespace ZenbeNia.Hardware.ModernPrinting
{
    public static partial class ModernKitchenPrinting
    {
        /// <summary>
        /// One kitchen ticket of the items: the header the business's ticket settings ask for (header text, table,
        /// staff, time, point, sale code), the online order's details, the items (grouped by category, one ticket
        /// each, sorted as set), the order notes and whether it is paid. It prints on the print queue.
        /// </summary>
        private static void Print(SaleItem[] items, Table table, Sale sale, EcommerceOrderViewModel order, string staffName, string notes, string printerName)
        {
            var settings = BusinessProfile.KitchenTicketSettings;
            // With this flag set and more than one item, the method calls itself once per item
            // with a one-item array. Inside those calls Length is 1, so the branch is skipped and
            // the recursion stops. For example, 3 items give 3 tickets, each with its own header,
            // notes and paid line.
            if (settings.HasFlag(KitchenTicketSettings.PrintItemOnSeparateTicket) && items.Length > 1)
            {
                foreach (var item in items)
                    Print(new[] { item }, table, sale, order, staffName, notes, printerName);
                return;
            }

            var sb = new StringBuilder();
            sb.AppendBasicStyle();
            // Each entry is null when its flag is off or its data is missing (no table, empty
            // staff name, no RecallId).
            var header = new[]
            {
                settings.HasFlag(KitchenTicketSettings.PrintHeaderText) ? BusinessProfile.KitchenTicketHeaderText : null,
                settings.HasFlag(KitchenTicketSettings.PrintTableName) && table != null ? BusinessProfile.KitchenTicketTableText + " " + table.Name : null,
                settings.HasFlag(KitchenTicketSettings.PrintStaffName) && !string.IsNullOrEmpty(staffName) ? BusinessProfile.KitchenTicketStaffText + " " + staffName : null,
                settings.HasFlag(KitchenTicketSettings.PrintTime) ? DateTime.Now.ToShortTimeString() : null,
                settings.HasFlag(KitchenTicketSettings.PrintPointName) ? LocalSettings.Values.PointName : null,
                settings.HasFlag(KitchenTicketSettings.PrintSaleCode) && sale?.RecallId != null ? "#" + sale.RecallId : null,
            };
            // Null and empty entries are dropped here, so a missing header item leaves no blank
            // line.
            foreach (var line in header.Where(l => !string.IsNullOrEmpty(l)))
                sb.AppendParagraph(line, ModernPrintingFormat.Center | ModernPrintingFormat.Bold);
            if (order != null)
                AppendOrderDetails(sb, order);
            sb.Append(ModernReceipt.Hr);

            // Items are sorted by name unless NoAlphaSorting is set; in that case the array's own
            // order is kept.
            var sorted = settings.HasFlag(KitchenTicketSettings.NoAlphaSorting) ? items.AsEnumerable() : items.OrderBy(i => i.Name);
            if (settings.HasFlag(KitchenTicketSettings.GroupByCategory))
            {
                // GroupBy keeps groups in the order their first item appears, and keeps the sorted
                // order inside each group. Items with no category share the empty key, and that
                // group gets no heading line.
                foreach (var group in sorted.GroupBy(i => GetCategory(i, true)?.Name ?? string.Empty))
                {
                    if (group.Key.Length > 0)
                        sb.AppendParagraph(group.Key, ModernPrintingFormat.Bold | ModernPrintingFormat.MarginTop10);
                    foreach (var item in group)
                        KitchPrintLineItem(sb, item);
                }
            }
            else
            {
                foreach (var item in sorted)
                    KitchPrintLineItem(sb, item);
            }

            if (settings.HasFlag(KitchenTicketSettings.PrintOrderNotes) && !string.IsNullOrEmpty(notes))
            {
                sb.Append(ModernReceipt.Hr);
                sb.AppendParagraph(notes);
            }
            if (settings.HasFlag(KitchenTicketSettings.PrintPaidOrUnpaid) && sale != null)
            {
                sb.Append(ModernReceipt.Hr);
                // The amount left is the discounted sale total minus all payments, and anything
                // under 0.1 counts as paid. For example, a total of 20.00 with 19.95 paid leaves
                // 0.05, so the ticket says PAID. With 19.85 paid it leaves 0.15, so it says
                // UNPAID. An overpaid sale is negative and also prints PAID.
                var remaining = Api.Finance.GetSaleTotal(sale.Items, sale.DiscountPercent) - Api.Finance.GetPaymentTotal(sale.Payments);
                sb.AppendParagraph(remaining < 0.1m ? "PAID" : "UNPAID", ModernPrintingFormat.Center | ModernPrintingFormat.Bold);
            }

            // The text is taken into a local first, so the queued lambda prints exactly this
            // ticket whenever the queue gets to it.
            var html = sb.ToString();
            PrintTaskQueue.Queue(() => new KitchenPrintTask().Print(printerName, html));
        }
    }
}
