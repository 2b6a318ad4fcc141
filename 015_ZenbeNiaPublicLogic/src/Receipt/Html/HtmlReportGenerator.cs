/*
 * Turns a ZTapeReport into an HTML fragment with up to three sections: categories, products and
 * payments. Each section is a heading followed by a two-column table made with the helper
 * extensions, with a label on the left and a formatted amount on the right.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Report;
using System;
using System.Linq;
using System.Text;

namespace ZenbeNia.Public.Logic.Receipt.Html
{
    class HtmlReportGenerator
    {
        /// <summary>
        /// Returns an empty string for a null report. Setting style to true inserts only the
        /// built-in stylesheet, with no custom CSS.
        /// </summary>
        internal static string Generate(ZTapeReport report, BusinessProfile profile, string title, bool style = false)
        {
            var html = new StringBuilder();

            if (report == null)
                return html.ToString();

            if (style)
                html.AppendStyle(null);

            if (!string.IsNullOrEmpty(title))
            {
                html.Br();
                html.CenterLarge(title, true);

                // Only this exact title adds a timestamp line, taken from the local clock and
                // formatted in the current culture.
                if (title == "Today's Report")
                {
                    html.Center(DateTime.Now.ToString());
                }
            }


            // A null array skips the whole section, while an empty one still prints its heading
            // with a placeholder line.
            if (report.Categories != null)
            {
                html.CenterBold("Categories");

                if (report.Categories.Length == 0)
                    html.Center("Nothing To Show");
                else
                {
                    // Each row reads "Name (quantity)" followed by the formatted revenue, and
                    // SplitTable right-aligns the amount.
                    html.SplitTable(report.Categories.Select(p => new[] { $"{p.Name} ({p.Quantity.ToStringTrimTrailingZerosV2()})", Finance.Format(p.Revenue) }).ToArray());
                }
            }

            if (report.Products != null)
            {
                html.Br();
                html.CenterBold("Products");

                if (report.Products.Length == 0)
                    html.Center("Nothing To Show");
                else
                {
                    html.SplitTable(report.Products.Select(p => new[] { $"{p.Name} ({p.Quantity.ToStringTrimTrailingZerosV2()})", Finance.Format(p.Revenue) }).ToArray());
                }
            }

            if (report.Payments != null)
            {
                html.Br();
                html.CenterBold("Payments");

                if (report.Payments.Length == 0)
                    html.Center("Nothing To Show");
                else
                {
                    // The payment method is turned into display text using the business profile.
                    html.SplitTable(report.Payments.Select(p => new[] { $"{PaymentDisplay.TypeToString(p.PaymentMethod, profile)}", Finance.Format(p.PaymentAmount) }).ToArray());
                }
            }

            return html.ToString();

        }
    }
}
