/*
 * Appends a report's category, product and payment totals to a printer builder, as left/right rows
 * under centered headings. With full set it opens and closes its own job through BeginPrint and
 * EndPrint; otherwise it writes into the caller's job and returns GetBytes. A null report returns
 * an empty array without touching the builder.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Report;

namespace ZenbeNia.Public.Logic.Receipt.Custom
{
    class CustomReportGenerator
    {
        internal static byte[] Generate(IPrinterDataBuilder builder, ZTapeReport report, BusinessProfile profile, string title, bool full = false)
        {
            if (report == null)
            {
                return new byte[] { };
            }

            if (full)
            {
                builder.BeginPrint();
            }

            if (!string.IsNullOrEmpty(title))
            {
                builder.PrintCenter(title, TextSize.DoubleHeight);

                // Only the exact title "Today's Report" adds the current local time below it.
                if (title == "Today's Report")
                {
                    builder.PrintCenter(System.DateTime.Now.ToString(), TextSize.Normal);
                }
            }

            // Each section needs a non-null list; an empty list still prints its heading.
            if (report.Categories != null)
            {
                builder.PrintLine();
                builder.PrintCenter("Categories", TextSize.Normal, TextWeight.Bold);
                foreach (var category in report.Categories)
                {
                    // Each row shows the name with its quantity in parentheses on the left and the
                    // formatted revenue on the right.
                    builder.PrintSplit(category.Name + " (" + category.Quantity.ToStringTrimTrailingZerosV2() + ")",
                        Finance.Format(category.Revenue));
                }
            }

            if (report.Products != null)
            {
                builder.PrintLine();
                builder.PrintCenter("Products", TextSize.Normal, TextWeight.Bold);
                foreach (var product in report.Products)
                {
                    builder.PrintSplit(product.Name + " (" + product.Quantity.ToStringTrimTrailingZerosV2() + ")",
                    Finance.Format(product.Revenue));
                }
            }

            if (report.Payments != null)
            {
                builder.PrintLine();
                builder.PrintCenter("Payments", TextSize.Normal, TextWeight.Bold);
                foreach (var payment in report.Payments)
                {
                    builder.PrintSplit(PaymentDisplay.TypeToString(payment.PaymentMethod, profile),
                        Finance.Format(payment.PaymentAmount));
                }
            }

            if (full)
            {
                return builder.EndPrint();
            }
            else
            {
                return builder.GetBytes();
            }
        }
    }
}
