/*
 * Holds sales and profit for today and yesterday, plus a series of per-hour graph points for sales
 * and another for profit.
 */
namespace ZenbeNia.Public.Model.Reports
{
    public class SalesOverview
    {
        public decimal SalesToday { get; set; }
        public decimal ProfitToday { get; set; }
        public decimal SalesYesterday { get; set; }
        public decimal ProfitYesterday { get; set; }
        public GraphDataItem[] SalesGraphData { get; set; }
        public GraphDataItem[] ProfitGraphData { get; set; }
        
        /// <summary>
        /// One graph point: an hour number and the amount for that hour.
        /// </summary>
        public class GraphDataItem
        {
            public int Hour { get; set; }
            public decimal Amount { get; set; }
        }
    }
}
