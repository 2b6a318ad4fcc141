/*
 * TXREF element: TYPE attribute defaults to CLIENT, Value becomes its text.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	public class EpayTransactionReference {
		[XmlAttribute(AttributeName = "TYPE")]
		public string Type { get; set; } = "CLIENT";

		[XmlText]
		public string Value;
	}
}
