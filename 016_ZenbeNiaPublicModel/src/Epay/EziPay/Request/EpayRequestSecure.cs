/*
 * Builds a request whose authorization carries a username and a signature instead of a password.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request
{
    [XmlRoot("REQUEST")]
    public class EpayRequestSecure : EpayRequestBase
    {
        [XmlElement(ElementName = "AUTHORIZATION")]
        public EpayRequestSecureAuthorization Authorization { get; set; }
    }
}
