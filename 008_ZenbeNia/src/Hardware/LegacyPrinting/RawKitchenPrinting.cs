/*
 * Builds kitchen tickets as ESC/POS text and sends each one to a named printer. The public Print
 * repeats the private Print once per copy. The private Print either splits the items into one
 * ticket per item, or writes a single ticket section by section. Each section is gated by a flag
 * in BusinessProfile.KitchenTicketSettings. Items go through PrintKitchenItems, which orders them
 * and calls KitchPrintLineItem for each. All of a ticket's output is written between BeginPrint
 * and SendStringToPrinter.
 */
using System;
using System.Linq;
using System.Printing;
using System.Windows;
using ZenbeNia.Api;
using ZenbeNia.Legacy.BusinessLogic;
using DigitalPrinting = ZenbeNia.Hardware.LegacyPrinting.Printing;

namespace ZenbeNia.Hardware.LegacyPrinting
{
    public static class RawKitchenPrinting
    {
        /// <summary>
        /// Copies repeat the whole ticket. With per-item tickets on, 3 items and 2 copies give 6
        /// tickets, in the order item 1, 2, 3, 1, 2, 3.
        /// </summary>
        internal static void Print(SaleItem[] printItems, Table table, Sale sale, string staffName, string notes, string printerName, int preLines, int postLines, int copies)
        {
            for (int count = 0; count < copies; count++)
            {
                Print(printItems, table, sale, staffName, notes, printerName, preLines, postLines);
            }
        }

        private static string AutoUpper(string text)
        {
            // Callers pass only non-null text; an unset KitchenTicketTableText is passed as an
            // empty string.
            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.AlwaysUpperCaseOutput))
            {
                return text.ToUpper();
            }

            return text;
        }
        private static void Print(SaleItem[] items, Table table, Sale sale, string staffName, string notes, string printerName, int preLines, int postLines)
        {
            // An empty item list or a missing printer name prints nothing, not even a blank
            // ticket.
            if (items == null || items.Length == 0 || String.IsNullOrEmpty(printerName))
            {
                return;
            }

            // Each item comes back in through the copies overload with one copy. That single-item
            // call fails the Length > 1 test and prints normally. The return stops this call from
            // also printing a combined ticket.
            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintItemOnSeparateTicket) && items.Length > 1)
            {
                foreach (SaleItem item in items)
                {
                    Print(new[] { item }, table, sale, staffName, notes, printerName, preLines, postLines, 1);
                }
                return;
            }


            // Everything from here to SendStringToPrinter forms one ticket, and preLines feeds
            // blank lines at the top.
            DigitalPrinting.BeginPrint();
            DigitalPrinting.AppendLine(preLines);

            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintHeaderText))
            {
                // Prints "Kitchen Order" when no header text is set. The header is bold, double
                // size and centred. The formatting is reset afterwards so later lines print
                // left-aligned at normal size.
                DigitalPrinting.PrintLine(
                    EscPosSequences.escBoldOn
                    + EscPosSequences.FormatDoubleWidthHeight
                    + EscPosSequences.AlignCenter
                    + AutoUpper(
                        String.IsNullOrEmpty(BusinessProfile.KitchenTicketHeaderText)
                        ? "Kitchen Order"
                        : BusinessProfile.KitchenTicketHeaderText
                        )
                    + "\r\n"
                    + EscPosSequences.FormatFontOff
                    + EscPosSequences.escBoldOff
                    + EscPosSequences.AlignLeft
                );
            }

            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintSaleCode))
            {
                // RecallId is used first, then ID. If both are null the ticket shows "Sale #-1".
                long saleCode = sale.RecallId ?? (sale.ID ?? -1);
                DigitalPrinting.PrintLine(
                    "\r\n"
                    + EscPosSequences.escBoldOn
                    + EscPosSequences.AlignCenter
                    + AutoUpper("Sale #")
                    + saleCode
                    + "\r\n"
                    + EscPosSequences.escBoldOff
                    + EscPosSequences.AlignLeft
                );
            }

            // Dine-in wins: if any item is dine in, the heading says Dine In even when other items
            // are take away. The customer name and phone print under either heading.
            bool dineIn = items.Any(i => i.GetSetting(SaleItemSettings.DineIn));
            bool takeAway = items.Any(i => i.GetSetting(SaleItemSettings.TakeAway));

            if (dineIn || takeAway)
            {
                DigitalPrinting.PrintLine(
                    EscPosSequences.escBoldOn
                    + EscPosSequences.FormatDoubleWidthHeight
                    + AutoUpper(dineIn ? "Dine In" : "Take Away")
                    + EscPosSequences.FormatFontOff
                    + EscPosSequences.escBoldOff
                );

                if (!String.IsNullOrEmpty(sale?.TakeAwayDetails?.CustomerName))
                {
                    DigitalPrinting.PrintLine("Name: " + sale.TakeAwayDetails.CustomerName);
                }

                if (!String.IsNullOrEmpty(sale?.TakeAwayDetails?.CustomerPhone))
                {
                    DigitalPrinting.PrintLine("Phone: " + sale.TakeAwayDetails.CustomerPhone);
                }

                DigitalPrinting.AppendLine();
            }

            // The order number prints whenever the take-away details carry one, whatever the
            // dine-in or take-away flags on the items say.
            if (sale.TakeAwayDetails?.OrderNumber != null)
            {
                DigitalPrinting.PrintLine(EscPosSequences.escBoldOn + EscPosSequences.FormatDoubleWidthHeight + EscPosSequences.AlignCenter);
                DigitalPrinting.PrintLine(AutoUpper($"Order #{sale.TakeAwayDetails.OrderNumber}"));
                DigitalPrinting.PrintLine(EscPosSequences.FormatFontOff + EscPosSequences.escBoldOff + EscPosSequences.AlignLeft);
                DigitalPrinting.AppendLine();
            }

            if (table != null && BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintTableName))
            {
                DigitalPrinting.PrintLine(EscPosSequences.AlignCenter + EscPosSequences.escBoldOn + EscPosSequences.FormatDoubleWidthHeight);

                // A table text that ends in a space is printed as typed, with no added space and
                // no AutoUpper. Otherwise a space is added: "Table" and table "5" give "Table 5",
                // upper-cased if that flag is on. An unset text gives " 5".
                if (!String.IsNullOrEmpty(BusinessProfile.KitchenTicketTableText) && BusinessProfile.KitchenTicketTableText.EndsWith(" "))
                {
                    DigitalPrinting.PrintLine(BusinessProfile.KitchenTicketTableText + table.Name);
                }
                else
                {
                    DigitalPrinting.PrintLine(AutoUpper(BusinessProfile.KitchenTicketTableText ?? string.Empty) + " " + table.Name);
                }

                if (sale != null)
                {
                    if (sale.GuestCount.HasValue)
                    {
                        DigitalPrinting.PrintLine(AutoUpper("Guests: " + sale.GuestCount.Value));
                    }
                }

                // Size and bold are reset, then alignment, so the table block hands back default
                // formatting to the sections below.
                DigitalPrinting.Print(EscPosSequences.FormatFontOff + EscPosSequences.escBoldOff);
                DigitalPrinting.PrintLine(EscPosSequences.AlignLeft);
            }

            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.GroupByCategory))
            {
                // Items whose category lookup gives null form one group. That group is ordered as
                // if its SortOrder were 0.
                var groups = from p in items
                             group p by GetCategory(p) into c
                             orderby c.Key?.SortOrder ?? 0
                             select c;

                foreach (var itemGroup in groups)
                {
                    var category = GetCategory(itemGroup.First());

                    // Small spacing replaces the category heading with one blank line, so
                    // categories are separated but not named.
                    if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.ItemSpacingSmall))
                    {
                        DigitalPrinting.AppendLine();
                    }
                    else
                    {
                        DigitalPrinting.PrintLine(EscPosSequences.FormatDoubleWidthHeight + AutoUpper(category?.Name ?? string.Empty) + "\r\n" + EscPosSequences.FormatFontOff);
                    }

                    PrintKitchenItems(itemGroup.ToArray());
                }
            }
            else
            {
                PrintKitchenItems(items);
            }

            if (!string.IsNullOrEmpty(notes))
            {
                DigitalPrinting.PrintLine(EscPosSequences.escBoldOn + EscPosSequences.FormatDoubleWidthHeight);
                DigitalPrinting.PrintLine(AutoUpper(notes));
                DigitalPrinting.PrintLine(EscPosSequences.escBoldOff + EscPosSequences.FormatFontOff);

                DigitalPrinting.AppendLine();
            }

            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintPaidOrUnpaid))
            {
                DigitalPrinting.PrintLine(EscPosSequences.escBoldOn + EscPosSequences.AlignCenter + EscPosSequences.FormatDoubleWidthHeight);

                try
                {
                    decimal totalPaid = Finance.GetPaymentTotal(sale.Payments);

                    // A balance under 0.1 counts as paid. A 20.00 sale with 19.95 paid leaves
                    // 0.05, so it prints "Paid"; an overpayment also prints "Paid". Any exception,
                    // including from a null sale, prints the fallback line instead.
                    DigitalPrinting.PrintLine(AutoUpper(Finance.GetSaleTotal(sale.Items, sale.DiscountPercent) - totalPaid < 0.1m ? "Paid" : "Unpaid"));
                }
                catch
                {
                    DigitalPrinting.PrintLine("Unpaid/Paid Unknown. Please check");
                }

                DigitalPrinting.PrintLine(EscPosSequences.escBoldOff + EscPosSequences.AlignLeft + EscPosSequences.FormatFontOff);
                DigitalPrinting.AppendLine();
            }

            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintStaffName) && !String.IsNullOrEmpty(staffName))
            {
                // Uses the same trailing-space rule as the table text, but both branches go
                // through AutoUpper. An unset staff text gives a line that starts with a space
                // before the name.
                if (!String.IsNullOrEmpty(BusinessProfile.KitchenTicketStaffText) && BusinessProfile.KitchenTicketStaffText.EndsWith(" "))
                {
                    DigitalPrinting.PrintLine(EscPosSequences.AlignCenter + EscPosSequences.escBoldOn + AutoUpper(BusinessProfile.KitchenTicketStaffText + staffName) + EscPosSequences.escBoldOff);
                }
                else
                {
                    DigitalPrinting.PrintLine(EscPosSequences.AlignCenter + EscPosSequences.escBoldOn + AutoUpper(BusinessProfile.KitchenTicketStaffText + " " + staffName) + EscPosSequences.escBoldOff);
                }

                DigitalPrinting.Print(EscPosSequences.AlignLeft);
            }

            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintTime))
            {
                // The time is taken when the ticket text is built.
                DigitalPrinting.PrintLine(EscPosSequences.AlignCenter + EscPosSequences.escBoldOn + DigitalPrinting.FormatDateTime(DateTime.Now) + EscPosSequences.escBoldOff);
                DigitalPrinting.Print(EscPosSequences.AlignLeft);
            }

            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintPointName) && !String.IsNullOrEmpty(ZenbeNia.Legacy.BusinessLogic.Settings.LocalSettings.Values.PointName))
            {
                DigitalPrinting.PrintLine(EscPosSequences.AlignCenter + EscPosSequences.escBoldOn + AutoUpper(ZenbeNia.Legacy.BusinessLogic.Settings.LocalSettings.Values.PointName) + EscPosSequences.escBoldOff);
                DigitalPrinting.Print(EscPosSequences.AlignLeft);
            }

            // Feeds postLines blank lines before the end-of-document sequence.
            DigitalPrinting.AppendLine(postLines);

            DigitalPrinting.PrintLine(EscPosSequences.EndDocument);

            // Sends the whole accumulated ticket text to printerName in one call.
            DigitalPrinting.SendStringToPrinter(printerName);
        }

        private static void PrintKitchenItems(SaleItem[] printItems)
        {
            // Without NoAlphaSorting, items are ordered by the sale item's Name, not by the
            // kitchen label that is printed. A product with a different KitchenName can therefore
            // appear out of alphabetical order on the ticket.
            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.NoAlphaSorting))
            {
                foreach (var item in printItems)
                {
                    KitchPrintLineItem(item);
                }
            }
            else
            {
                foreach (var item in printItems.OrderBy(p => p.Name))
                {
                    KitchPrintLineItem(item);
                }
            }
        }

        private static void KitchPrintLineItem(SaleItem item)
        {
            // The label is the product's KitchenName, else its Name. When the product lookup gives
            // null, the sale item's own Name is used.
            var product = Lookup.ProductFromProductIdSafe(item.ProductID);

            string label = item.Name;

            if (product != null)
            {
                label = string.IsNullOrEmpty(product.KitchenName) ? product.Name : product.KitchenName;
            }

            // This flag puts the quantity first, e.g. "2 X Burger". Without it the line reads
            // "Burger X 2".
            if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.SpaceBetweenQuantityAndProduct))
            {
                DigitalPrinting.PrintLine(EscPosSequences.FormatDoubleWidthHeight + AutoUpper(item.Quantity + " X " + label) + EscPosSequences.FormatFontOff);
            }
            else
            {
                DigitalPrinting.PrintLine(EscPosSequences.FormatDoubleWidthHeight + AutoUpper(label + " X " + item.Quantity) + EscPosSequences.FormatFontOff);
            }

            // Options print in red at double width, indented three spaces. They are either joined
            // as "Large / No Ice" on one line or printed one per line. The colour is switched back
            // to black once, after all of them.
            if (item.SelectedTypes != null && item.SelectedTypes.Count > 0)
            {
                var productType = item.SelectedTypes.Select(t => t.Name);
                if (BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintOptionsOnSameLine))
                {
                    DigitalPrinting.PrintLine(EscPosSequences.TextColorRed + "   " + EscPosSequences.FormatDoubleWidth + AutoUpper(string.Join(" / ", productType)) + EscPosSequences.FormatFontOff);
                }
                else
                {
                    foreach (var type in productType)
                    {
                        DigitalPrinting.PrintLine(EscPosSequences.TextColorRed + "   " + EscPosSequences.FormatDoubleWidth + AutoUpper(type) + EscPosSequences.FormatFontOff);
                    }
                }

                DigitalPrinting.Print(EscPosSequences.TextColorBlack);
            }

            // Item notes need both text and the PrintOrderNotes flag. The product's kitchen
            // instructions below print whenever the product has them.
            if (!string.IsNullOrEmpty(item.Notes) && BusinessProfile.KitchenTicketSettings.HasFlag(KitchenTicketSettings.PrintOrderNotes))
            {
                DigitalPrinting.PrintLine(EscPosSequences.TextColorRed + EscPosSequences.FormatDoubleWidthHeight + "  " + AutoUpper(item.Notes) + EscPosSequences.FormatFontOff);
                DigitalPrinting.Print(EscPosSequences.TextColorBlack);
            }

            if (product != null && !string.IsNullOrEmpty(product.KitchenInstructions))
            {
                DigitalPrinting.PrintLine(EscPosSequences.escBoldOn + AutoUpper(product.KitchenInstructions) + EscPosSequences.escBoldOff);
            }

            // A blank line separates each item from the next.
            DigitalPrinting.AppendLine();
        }

        private static ProductCategory GetCategory(SaleItem saleItem)
        {
            return Lookup.ProductCategoryFromProductIdSafe(saleItem.ProductID);
        }
    }
}
