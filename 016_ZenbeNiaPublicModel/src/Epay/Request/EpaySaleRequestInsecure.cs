/*
 * Sale REQUEST with password authorization that carries card, amount, currency, product ID and
 * receipt settings. Amount is a string, so its formatting is up to the caller.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("REQUEST")]
	public class EpaySaleRequestInsecure : EpayRequestInsecure {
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
