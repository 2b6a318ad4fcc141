/*
 * XML mapping of card PAN and PIN, nested as CARD in requests.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay {
	public class CardDetails {
		[XmlElement(ElementName = "PAN")]
		public string Pan { get; set; }

		[XmlElement(ElementName = "PIN")]
		public string Pin { get; set; }
	}
}
