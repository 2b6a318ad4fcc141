/*
 * Holds a cash drawer's session figures and derives totals from them. Only the settable amounts
 * are stored, and every total is computed on read.
 */
namespace ZenbeNia.Helpers
{
    public class CashDrawerData
    {
        public decimal InitalCashBoxAmount { get; set; }
        public decimal CashSales { get; set; }
        public decimal CashRefunds { get; set; }
        public decimal EftposSales { get; set; }
        public decimal EftposCashout { get; set; }
        public decimal EftposRefunds { get; set; }
        public decimal CashWithdrawals { get; set; }

        public decimal EftposTotal { get { return EftposSales - EftposRefunds; } }
        public decimal CashTotal { get { return CashSales - EftposCashout - CashRefunds - CashWithdrawals; } }
        public decimal ExpectedCash {
            get {
                // Expected drawer cash is the float plus CashTotal: a float of 100, cash sales of
                // 300, cashout of 50, refunds of 20 and withdrawals of 30 give 300.
                return CashSales + InitalCashBoxAmount - EftposCashout - CashRefunds - CashWithdrawals;
            }
        }
        public decimal TotalIntake { get { return (EftposSales + CashSales) - EftposCashout - CashRefunds - EftposRefunds; } }
        /// <summary>
        /// Sales count every payment kind, while TotalIntake counts only cash and EFTPOS, net of
        /// cashout and refunds.
        /// </summary>
        public decimal TotalSales { get { return EftposSales + CashSales + CustomerAccountSales + CustomSales + Custom2Sales + Custom3Sales; } }

        public decimal CustomSales { get; set; }
        public decimal Custom2Sales { get; set; }
        public decimal Custom3Sales { get; set; }
        public decimal CustomerAccountSales { get; set; }
    }
}
