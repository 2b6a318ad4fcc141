/*
 * AUTHORIZATION element holding a username and password copied from EpayConfig. The parameterless
 * constructor lets XmlSerializer create it.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("AUTHORIZATION")]
	public class EpayRequestInsecureAuthorization {
		public EpayRequestInsecureAuthorization() {}
		
		public EpayRequestInsecureAuthorization(EpayConfig epayConfig) {
			Username = epayConfig.Username;
			Password = epayConfig.Password;
		}
		
		[XmlElement(ElementName = "USERNAME")]
		public string Username { get; set; }
		
		[XmlElement(ElementName = "PASSWORD")]
		public string Password { get; set; }
	}
}
