/*
 * Fields shared by the Epay request types: credentials, local time string, and terminal,
 * transaction, retailer and shop identifiers.
 */
namespace ZenbeNia.Public.Model.Epay.Epay.Request
{
    public abstract class EpayRequestBase
    {
        public Authorization AUTHORIZATION { get; set; }
        public string LOCALDATETIME { get; set; }
        public string TERMINALID { get; set; }
        public string TXID { get; set; }
        public string RETAILERID { get; set; }
        public int SHOPID { get; set; }
    }
}
