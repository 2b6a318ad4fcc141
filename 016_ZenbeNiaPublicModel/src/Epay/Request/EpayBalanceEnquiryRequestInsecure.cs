/*
 * Balance enquiry REQUEST sending the card with username and password authorization.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("REQUEST")]
	public class EpayBalanceEnquiryRequestInsecure : EpayRequestInsecure {
		[XmlElement(ElementName = "CARD")]
		public CardDetails Card { get; set; }
	}
}
