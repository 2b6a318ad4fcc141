/*
 * An Epay request that cancels an earlier transaction, named through TXREF, with currency, integer
 * amount and product id. Type CANCEL, mode AUTOMATIC and a default receipt are preset.
 */
namespace ZenbeNia.Public.Model.Epay.Epay.Request
{
    public class CancelRequest : EpayRequestBase
    {
        public string CURRENCY { get; set; }
        public int AMOUNT { get; set; }
        public string PRODUCTID { get; set; }
        public TxRef TXREF { get; set; }
        public string TYPE { get; set; } = "CANCEL";
        public string MODE { get; set; } = "AUTOMATIC";
        public Receipt RECEIPT { get; set; } = new Receipt();
    }
}
