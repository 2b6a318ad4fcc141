using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request
{
    /// <summary>
    /// The device element of an EziPay request: the same fields as an Epay device.
    /// </summary>
    [XmlType("EziPayDevice")]
    public class EpayDevice : ZenbeNia.Public.Model.Epay.Request.EpayDevice
    {
    }
}
