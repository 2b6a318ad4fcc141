/*
 * Sale REQUEST with signature authorization that carries the same card, amount, currency, product
 * and receipt elements as the password variant. It derives from EpayRequestBase directly, so it
 * has no USERNAME and PASSWORD pair.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("REQUEST")]
	public class EpaySaleRequestSecure : EpayRequestBase {
		[XmlElement(ElementName = "AUTHORIZATION")]
		public EpayRequestSecureAuthorization Authorization { get; set; }

		[XmlElement(ElementName = "CARD")]
		public CardDetails Card { get; set; }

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
