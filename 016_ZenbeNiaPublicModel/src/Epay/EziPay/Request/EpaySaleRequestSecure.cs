/*
 * Builds a signed sale request with the same card, amount, currency, product and receipt elements
 * as the password variant. It derives from EpayRequestBase directly and declares its own signed
 * Authorization, so a change to one sale shape does not reach the other.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request {
    [XmlRoot("REQUEST")]
    public class EpaySaleRequestSecure : EpayRequestBase {
        [XmlElement(ElementName = "AUTHORIZATION")]
        public EpayRequestSecureAuthorization Authorization { get; set; }
        [XmlElement(ElementName = "CARD")]
        public EziPayCardDetails Card { get; set; }
        [XmlElement(ElementName = "AMOUNT")]
        public string Amount { get; set; }
        [XmlElement(ElementName = "CURRENCY")]
        public string Currency { get; set; }
        [XmlElement(ElementName = "PRODUCTID")]
        public string ProductId { get; set; }
        [XmlElement(ElementName = "RECEIPT")]
        public EpayReceiptRequest Receipt { get; set; }
    }
}
