/*
 * XML shape of a signed refund request under a REQUEST root: the base request fields plus a signed
 * authorization, a transaction reference and a receipt.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request {
    [XmlRoot("REQUEST")]
    public class EpayRefundRequestSecure : EpayRequestBase {
        [XmlElement(ElementName = "AUTHORIZATION")]
        public EpayRequestSecureAuthorization Authorization { get; set; }
        /// <summary>
        /// This attribute still applies to TransactionReference even though a blank line follows
        /// it.
        /// </summary>
        [XmlElement(ElementName = "TXREF")]

        public EpayTransactionReference TransactionReference { get; set; }
        [XmlElement(ElementName = "RECEIPT")]
        public EpayReceiptRequest Receipt { get; set; }
    }
}
