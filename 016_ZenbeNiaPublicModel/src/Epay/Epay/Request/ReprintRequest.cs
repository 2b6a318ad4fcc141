/*
 * An Epay request to reprint a sale, named through TXREF. Unlike the cancel and sale requests,
 * RECEIPT starts null.
 */
namespace ZenbeNia.Public.Model.Epay.Epay.Request
{
    public class ReprintRequest : EpayRequestBase
    {
        public TxRef TXREF { get; set; }
        public Receipt RECEIPT { get; set; }
        public string TYPE { get; set; } = "SALE";
        public string MODE { get; set; } = "REPRINT";
    }
}
