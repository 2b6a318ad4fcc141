/*
 * Balance enquiry REQUEST that sends the card with signature-based AUTHORIZATION. It derives from
 * EpayRequestBase directly, so no password element is ever serialized.
 */
using System.Xml.Serialization;

// https://devzone.emv.dk/latest/services/v6/soap11/webservice-en/requests.html#balance-enquiry

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("REQUEST")]
	public class EpayBalanceEnquiryRequestSecure : EpayRequestBase {
		[XmlElement(ElementName = "AUTHORIZATION")]
		public EpayRequestSecureAuthorization Authorization { get; set; }

		[XmlElement(ElementName = "CARD")]
		public CardDetails Card { get; set; }
	}
}
