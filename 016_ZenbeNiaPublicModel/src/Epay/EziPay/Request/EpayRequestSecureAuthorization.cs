/*
 * Holds a signed authorization: the username comes from the config and the signature comes from
 * the caller, already computed.
 */
using System.Xml.Serialization;
using ZenbeNia.Public.Model.Epay.EziPay.Config;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request {
    [XmlRoot("AUTHORIZATION")]
    public class EpayRequestSecureAuthorization {
        /// <summary>
        /// Needed because XmlSerializer creates the object through a parameterless constructor.
        /// </summary>
        public EpayRequestSecureAuthorization() {
        }
        
        public EpayRequestSecureAuthorization(EziPayConfig epayConfig, string signature) {
            Username = epayConfig.Username;
            Signature = signature;
        }
        
        [XmlElement(ElementName = "USERNAME")]
        public string Username { get; set; }
        [XmlElement(ElementName = "SIGNATURE")]
        public string Signature { get; set; }
    }
}
