/*
 * Report over a local start and end time, holding product, category and payment lines plus a guest
 * count and discounts.
 */
using System;

namespace ZenbeNia.Public.Model.Report
{
    public class ZTapeReport
    {
        public DateTime StartLocal { get; set; }
        public DateTime EndLocal { get; set; }
        public ZTapeReportItem[] Products { get; set; }
        public ZTapeReportItem[] Categories { get; set; }
        public ZTapeReportPaymentItem[] Payments { get; set; }
        public int GuestCount { get; set; }
        public decimal Discounts { get; set; }

        /// <summary>
        /// True if any of the three arrays is non-null and non-empty. GuestCount and Discounts are
        /// ignored, so a report with only discounts counts as empty.
        /// </summary>
        public bool HasItems() {
            return (Products != null && Products.Length > 0)
                   || (Categories != null && Categories.Length > 0)
                   || (Payments != null && Payments.Length > 0);
        }
    }
}
