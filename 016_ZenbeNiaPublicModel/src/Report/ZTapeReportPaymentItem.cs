/*
 * One payment line of the report: the amount and the payment method.
 */
namespace ZenbeNia.Public.Model.Report
{
    public class ZTapeReportPaymentItem
    {
        public decimal PaymentAmount { get; set; }
        public PaymentType PaymentMethod { get; set; }
    }
}
