/*
 * Refund REQUEST with password authorization that names the original transaction through TXREF and
 * asks for a receipt.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("REQUEST")]
	public class EpayRefundRequestInsecure : EpayRequestInsecure {
		[XmlElement(ElementName = "TXREF")]
		public EpayTransactionReference TransactionReference { get; set; }
		
		[XmlElement(ElementName = "RECEIPT")]
		public EpayReceiptRequest Receipt { get; set; }
	}
}
