using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request {
    /// <summary>
    /// The unsigned refund (cancel) request; its serialised form is what the secure request's
    /// signature covers.
    /// </summary>
    [XmlRoot("REQUEST")]
    public class EpayRefundRequestInsecure : EpayRequestInsecure {
        [XmlElement(ElementName = "TXREF")]
        public EpayTransactionReference TransactionReference { get; set; }
        [XmlElement(ElementName = "RECEIPT")]
        public EpayReceiptRequest Receipt { get; set; }
    }
}
