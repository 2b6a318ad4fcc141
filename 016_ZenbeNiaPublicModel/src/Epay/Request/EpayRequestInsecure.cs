/*
 * REQUEST whose AUTHORIZATION sends the configured username and password as plain elements.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("REQUEST")]
	public class EpayRequestInsecure : EpayRequestBase {
		[XmlElement(ElementName = "AUTHORIZATION")]
		public EpayRequestInsecureAuthorization Authorization { get; set; }
	}
}
