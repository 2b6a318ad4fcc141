using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.EziPay.Request
{
    /// <summary>
    /// The RECEIPT element of an EziPay request: the same fields as an Epay receipt request.
    /// </summary>
    [XmlType("EziPayReceiptRequest")]
    public class EpayReceiptRequest : ZenbeNia.Public.Model.Epay.Request.EpayReceiptRequest
    {
    }
}
