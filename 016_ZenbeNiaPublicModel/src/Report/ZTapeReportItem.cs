/*
 * One report line: a name with its revenue and quantity, both as decimals.
 */
namespace ZenbeNia.Public.Model.Report
{
    public class ZTapeReportItem
    {
        public string Name { get; set; }
        public decimal Revenue { get; set; }
        public decimal Quantity { get; set; }
    }
}
