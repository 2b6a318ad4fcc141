/*
 * Refund REQUEST using username and signature instead of a password. It names the transaction to
 * refund through TXREF and sets the receipt format.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("REQUEST")]
	public class EpayRefundRequestSecure : EpayRequestBase {
		[XmlElement(ElementName = "AUTHORIZATION")]
		public EpayRequestSecureAuthorization Authorization { get; set; }
		
		[XmlElement(ElementName = "TXREF")]
		public EpayTransactionReference TransactionReference { get; set; }
		
		[XmlElement(ElementName = "RECEIPT")]
		public EpayReceiptRequest Receipt { get; set; }
	}
}
