using ZenbeNia.Public.Model.Report;
using System.Linq;

namespace ZenbeNia.Public.Model.CashDrawer
{
    /// <summary>
    /// Result from new closing balance method which includes a ztape report
    /// </summary>
    public class ClosingBalanceResult
    {
        /// <summary>
        /// Total sales, reported with the register and daily z-tape reports.
        /// </summary>
        public decimal Sales { get; set; }
        public ZTapeReport RegisterZTapeReport { get; set; }
        public ZTapeReport TodayZTapeReport { get; set; }
    }
}
