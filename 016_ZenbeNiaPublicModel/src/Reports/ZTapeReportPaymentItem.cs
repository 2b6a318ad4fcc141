/*
 * Plain data holder pairing a decimal payment amount with its PaymentType.
 */
namespace ZenbeNia.Public.Model.Reports
{
    public class ZTapeReportPaymentItem
    {
        public decimal PaymentAmount { get; set; }
        public PaymentType PaymentMethod { get; set; }
    }
}
