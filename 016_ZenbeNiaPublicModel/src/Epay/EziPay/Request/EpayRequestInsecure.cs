/*
 * Builds a request whose authorization carries a plain username and password, both copied from the
 * config when that constructor is used.
 */
using ZenbeNia.Public.Model.Epay.EziPay.Config;
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request {
    [XmlRoot("REQUEST")]
    public class EpayRequestInsecure : EpayRequestBase {
        [XmlElement(ElementName = "AUTHORIZATION")]
        public EpayRequestInsecureAuthorization Authorization { get; set; }
    }


    [XmlRoot("AUTHORIZATION")]
    public class EpayRequestInsecureAuthorization {
        /// <summary>
        /// Parameterless constructor that lets XmlSerializer create the object when it reads XML.
        /// </summary>
        public EpayRequestInsecureAuthorization() {
        }

        /// <summary>
        /// Copies only Username and Password, once, at construction. Changes made to the config
        /// afterwards do not reach this object.
        /// </summary>
        public EpayRequestInsecureAuthorization(EziPayConfig epayConfig) {
            Username = epayConfig.Username;
            Password = epayConfig.Password;
        }

        [XmlElement(ElementName = "USERNAME")]
        public string Username { get; set; }
        [XmlElement(ElementName = "PASSWORD")]
        public string Password { get; set; }
    }
}
