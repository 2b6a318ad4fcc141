/*
 * An Epay direct sale request with currency, integer amount, product, cashier, entry mode and
 * optional card details. Type SALE, mode DIRECT and a default receipt are preset.
 */
namespace ZenbeNia.Public.Model.Epay.Epay.Request
{
    public class SaleDirectRequest : EpayRequestBase
    {
        public string CURRENCY { get; set; }
        public int AMOUNT { get; set; }
        public string PRODUCTID { get; set; }
        public string CASHIER { get; set; }
        public string POSENTRY { get; set; }
        public CardDetails CARD { get; set; }
        public string TYPE { get; set; } = "SALE";
        public string MODE { get; set; } = "DIRECT";
        public Receipt RECEIPT { get; set; } = new Receipt();

    }
}
