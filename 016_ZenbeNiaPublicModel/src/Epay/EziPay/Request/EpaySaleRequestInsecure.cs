/*
 * Builds a sale request with password authorization. It inherits that authorization and the base
 * fields from EpayRequestInsecure. Amount is a string, so the caller decides how it is formatted.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request {
    [XmlRoot("REQUEST")]
    public class EpaySaleRequestInsecure : EpayRequestInsecure {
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
