/*
 * Renders a Z tape report for printing as two-column PrintTable rows, with amounts right-aligned.
 * Print starts a buffer with the basic style, lets AddReport fill it, then sends it to the printer
 * asynchronously. AddReport writes a header with the start and end times, then the categories,
 * products and payments sections. It follows these with their totals, the guest count and
 * discounts. It takes the caller's buffer, so the report can also be added to a larger document.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenbeNia.Api;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Reports;
using ZTapeReport = ZenbeNia.Public.Model.Reports.ZTapeReport;
using ZTapeReportItem = ZenbeNia.Public.Model.Reports.ZTapeReportItem;
using ZTapeReportPaymentItem = ZenbeNia.Public.Model.Reports.ZTapeReportPaymentItem;
using ZenbeNia.Public.Model.Settings;
using static ZenbeNia.Hardware.ModernPrinting.ModernPrintingFormat;

namespace ZenbeNia.Hardware.ModernPrinting
{
    static class ReportPrinting
    {
        internal static void Print(string title, ZTapeReport result)
        {
            var sb = new StringBuilder();
            ModernPrintingHelpers.AppendBasicStyle(sb);
            AddReport(sb, title, result);
            ModernPrintingHelpers.SendToPrinterAsync(sb);
        }

        internal static void AddReport(StringBuilder sb, string title, ZTapeReport result)
        {
            var totalQuantity = 0m;
            var totalRevenue = 0m;
            var totalPayment = 0m;

            ModernPrintingHelpers.AppendTable(sb,
                new[] { new PrintTable(title, Bold), new PrintTable(result.StartLocal.ToString(), Right) },
                new[] { new PrintTable("-"), new PrintTable(result.EndLocal.ToString(), Right) }
            );

            // A null or empty list skips both its heading and its rows.
            if (result?.Categories != null && result.Categories.Length != 0)
            {
                ModernPrintingHelpers.AppendParagraph(sb, "Categories", Bold | Center | MarginTop10);
                PrintReportItems(sb, result.Categories);

                totalQuantity = result.Categories.Sum(t => t.Quantity);
                totalRevenue = result.Categories.Sum(t => t.Revenue);
            }

            if (result?.Products != null && result.Products.Length != 0)
            {
                ModernPrintingHelpers.AppendParagraph(sb, "Products", Bold | Center | MarginTop10);
                PrintReportItems(sb, result.Products);

                // When both categories and products are present, these product sums replace the
                // category sums, so Items Total reflects the products.
                totalQuantity = result.Products.Sum(t => t.Quantity);
                totalRevenue = result.Products.Sum(t => t.Revenue);
            }

            // The total row prints if either list is non-null, even when empty, and then shows
            // zeros. Products with quantities 2 and 3 and revenues 4.00 and 6.00 give "Items Total
            // - 5" and 10.00.
            if (result?.Products != null || result?.Categories != null)
            {
                ModernPrintingHelpers.AppendTable(sb, new[]
                {
                    new PrintTable($"Items Total - {totalQuantity.ToStringTrimTrailingZeros()}", Bold),
                    new PrintTable(Api.Finance.Format(totalRevenue), Bold | Right),
                });
            }

            if (result?.Payments != null && result.Payments.Length != 0)
            {
                ModernPrintingHelpers.AppendParagraph(sb, "Payments", Bold | Center | MarginTop10);
                PrintReportItems(sb, result.Payments);

                // Sums the amount over every payment row, so 30.00 cash and 20.00 EFTPOS give
                // 50.00.
                totalPayment = result.Payments.Sum(p => p.PaymentAmount);
            }

            //report summary
            if (result?.Payments != null)
            {
                // The number shown is the count of payment rows. The row appears even for an empty
                // list, as "Payments Total - 0".
                ModernPrintingHelpers.AppendTable(sb, new[]
                {
                    new PrintTable($"Payments Total - {result.Payments.Length.ToString()}", Bold),
                    new PrintTable(totalPayment.Format(), Bold | Right),
                });
            }

            if (result?.GuestCount != null)
            {
                // The guest row appears only for a positive count.
                if (result.GuestCount > 0)
                {
                    // This line also reads result.Payments; a null payments list counts as zero.
                    ModernPrintingHelpers.AppendTable(sb, new[]
                    {
                        new PrintTable($"Guest Count Total - {(result.Payments?.Length ?? 0).ToString()}", Bold),
                        new PrintTable(result.GuestCount.ToString(), Bold | Right),
                    });
                }
            }

            if (result?.Discounts != null)
            {
                // The discount row appears only for a positive amount; zero or a negative amount
                // is left out.
                if (result.Discounts > 0)
                {
                    ModernPrintingHelpers.AppendTable(sb, new[]
                    {
                        new PrintTable("Discounts", Bold),
                        new PrintTable(result.Discounts.Format(), Bold | Right),
                    });
                }
            }
        }

        private static void PrintReportItems(StringBuilder sb, ZTapeReportItem[] items)
        {
            // A null list adds nothing, not even an empty table.
            if (items == null) return;

            var listTo = new List<PrintTable[]>();

            foreach (var item in items)
            {
                // Each row is "Name - quantity" with trailing zeros trimmed, and the formatted
                // revenue on the right.
                listTo.Add(new[]
                {
                    new PrintTable(item.Name + " - " + item.Quantity.ToStringTrimTrailingZeros()),
                    new PrintTable(item.Revenue.Format(), Right),
                });
            }

            ModernPrintingHelpers.AppendTable(sb, listTo.ToArray());
        }

        private static void PrintReportItems(StringBuilder sb, ZTapeReportPaymentItem[] items)
        {
            if (items == null) return;

            var listTo = new List<PrintTable[]>();

            foreach (var item in items)
            {
                // Most methods print their enum name. The three custom methods use their
                // configured names, or "Custom" when unset, and Eftpos is printed as "EFTPOS".
                string methodName = item.PaymentMethod.ToString();

                if (item.PaymentMethod == PaymentType.Custom)
                {
                    methodName = BusinessProfile.CustomPaymentName ?? "Custom";
                }
                else if (item.PaymentMethod == PaymentType.Custom2)
                {
                    methodName = BusinessProfile.CustomPayment2Name ?? "Custom";
                }
                else if (item.PaymentMethod == PaymentType.Custom3)
                {
                    methodName = BusinessProfile.CustomPayment3Name ?? "Custom";
                }
                else if (item.PaymentMethod == PaymentType.Eftpos)
                {
                    methodName = "EFTPOS";
                }

                listTo.Add(new[]
                {
                    new PrintTable(methodName),
                    new PrintTable(item.PaymentAmount.Format(), Right),
                });
            }

            ModernPrintingHelpers.AppendTable(sb, listTo.ToArray());
        }
    }
}
