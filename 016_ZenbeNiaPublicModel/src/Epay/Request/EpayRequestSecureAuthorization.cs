/*
 * AUTHORIZATION element pairing the configured username with a signature the caller supplies. The
 * config password is not copied. The parameterless constructor lets XmlSerializer create it.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	[XmlRoot("AUTHORIZATION")]
	public class EpayRequestSecureAuthorization {
		public EpayRequestSecureAuthorization() {}
		
		public EpayRequestSecureAuthorization(EpayConfig epayConfig, string signature) {
			Username = epayConfig.Username;
			Signature = signature;
		}
		
		[XmlElement(ElementName = "USERNAME")]
		public string Username { get; set; }

		[XmlElement(ElementName = "SIGNATURE")]
		public string Signature { get; set; }
	}
}
