/*
 * Per-card settlement totals, with purchase, cash-out and refund figures next to the overall
 * total; every amount and count is held as a whole number in a long.
 */
namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public class SettlementTotalsData
    {
        public string CardName { get; set; }
        public long PurchaseAmount { get; set; }
        public long PurchaseCount { get; set; }
        public long CashOutAmount { get; set; }
        public long CashOutCount { get; set; }
        public long RefundAmount { get; set; }
        public long RefundCount { get; set; }
        public long TotalAmount { get; set; }
        public long TotalCount { get; set; }
    }
}
