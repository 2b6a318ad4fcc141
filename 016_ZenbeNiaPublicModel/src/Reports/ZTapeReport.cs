/*
 * Totals for a period bounded by local start and end times: revenue and quantity per product and
 * per category, payment totals, guest count and discounts. Products and Categories share one item
 * shape.
 */
using System;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Model.Report;

namespace ZenbeNia.Public.Model.Reports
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
	}

    public class ZTapeReportItem
	{
		public string Name { get; set; }
		public decimal Revenue { get; set; }
		public decimal Quantity { get; set; }
	}
}
