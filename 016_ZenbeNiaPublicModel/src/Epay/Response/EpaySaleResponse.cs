/*
 * Target for reading a sale RESPONSE, which adds the RECEIPT to the shared response fields. Its
 * CUSTOMER and MERCHANT parts are typed as object rather than mapped to classes.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Response {
	// https://devzone.emv.dk/latest/services/v6/soap11/webservice-en/responses-and-errors.html#debit-mode-22
	[XmlRoot("RESPONSE")]
	public class EpaySaleResponse : EpayResponseBase {
		[XmlElement(ElementName = "RECEIPT")]
		public EpaySaleResponseReciept Receipt { get; set; }
	}
	
	public class EpaySaleResponseReciept {
		[XmlElement(ElementName = "CUSTOMER")]
		public object Customer { get; set; }

		[XmlElement(ElementName = "MERCHANT")]
		public object Merchant { get; set; }
	}
}
