/*
 * Records a register point's cash-drawer closing figures for one date. It holds the start,
 * expected and counted cash, totals for each kind of payment, refunds and petty cash in and out.
 */
using System;

namespace ZenbeNia.Public.Model.CashDrawer
{
    public class ClosingBalance
    {
        public int? StaffId { get; set; }
        public decimal CashSales { get; set; }
        public decimal ExpectedCash { get; set; }
        public decimal ActualCash { get; set; }
        /// <summary>
        /// Nullable, unlike the cash totals above, so an Eftpos figure that was not set stays
        /// distinct from zero.
        /// </summary>
        public decimal? Eftpos { get; set; }
        public decimal? EftposCashout { get; set; }
        public DateTime Date { get; set; }
        public Guid PointId { get; set; }
        public string PointName { get; set; }
        public decimal CashRefunds { get; set; }
        public decimal PettyCashIn { get; set; }
        public decimal PettyCashOut { get; set; }
        public int? StoreId { get; set; }
        public decimal EftpoRefunds { get; set; }
        public decimal StartCash { get; set; }
        public decimal CustomSales { get; set; }
        public decimal Custom2Sales { get; set; }
        public decimal Custom3Sales { get; set; }
        public decimal Custom4Sales { get; set; }
        public decimal Custom5Sales { get; set; }
        public decimal Custom6Sales { get; set; }
        public decimal CustomerAccountSales { get; set; }
        public decimal EftposSales { get; set; }
        /// <summary>
        /// Each entry pairs a payment type with a refunded amount. It sits beside the separate cash
        /// and Eftpos refund totals.
        /// </summary>
        public Tuple<PaymentType, decimal>[] Refunds { get; set; }
        /// <summary>
        /// These totals are nullable, so a null leaves the figure unset instead of reading as zero.
        /// </summary>
        public decimal? TotalSalesLessRefunds { get; set; }
        public decimal? TotalSales { get; set; }
        public decimal? GiftCardSales { get; set; }
        public decimal? BankSales { get; set; }
        public decimal? CentrapaySales { get; set; }
    }
}
