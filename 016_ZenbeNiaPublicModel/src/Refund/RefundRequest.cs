/*
 * Data for a refund: the sale by id, the items with the quantity of each to give back, and who
 * receives it. The single-payment and multi-payment forms differ only in carrying one Payment or
 * an array of Payments.
 */
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Model.Report;

namespace ZenbeNia.Public.Model.Refund
{
    public class RefundItem
    {
        public SaleItem Item { get; set; }
        public decimal Quantity { get; set; }
    }

    public class RefundRequest
    {
        public long SaleId { get; set; }
        public RefundItem[] Items { get; set; }
        public Payment Payment { get; set; }
        public int? CustomerId { get; set; }
        public bool UseFlags { get; set; }
    }

    /// <summary>
    /// Refunds the listed items of one sale through several payments.
    /// </summary>
    public class RefundRequestMultiPayment
    {
        public long SaleId { get; set; }
        public RefundItem[] Items { get; set; }
        public Payment[] Payments { get; set; }
        public int? CustomerId { get; set; }
        public bool UseFlags { get; set; }
    }
}
