/*
 * REQUEST whose AUTHORIZATION sends a username with a signature.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("REQUEST")]
	public class EpayRequestSecure : EpayRequestBase {
		[XmlElement(ElementName = "AUTHORIZATION")]
		public EpayRequestSecureAuthorization Authorization { get; set; }
	}
}
