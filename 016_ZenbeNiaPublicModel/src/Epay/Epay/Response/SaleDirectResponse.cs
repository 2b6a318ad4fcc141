/*
 * The Epay reply to a direct sale, with fields matching the request such as amount, currency, TXID
 * and terminal id. It also holds the host transaction id, result code and text, error code and
 * server time, and PIN, receipt and product info when present.
 */
namespace ZenbeNia.Public.Model.Epay.Epay.Response
{
    public class SaleDirectResponse
    {
        public int AMOUNT { get; set; }
        public string CURRENCY { get; set; }
        public string HOSTTXID { get; set; }
        public string MODE { get; set; }
        public string TYPE { get; set; }
        public PinCredentials PINCREDENTIALS { get; set; }
        public ReceiptResponse RECEIPT { get; set; }
        public int RESULT { get; set; }
        public string RESULTTEXT { get; set; }
        public string SERVERDATETIME { get; set; }
        public string TERMINALID { get; set; }
        public string TXID { get; set; }
        public int TXNERROR { get; set; }
        public ProductInfo PRODUCTINFO { get; set; }
    }
}
