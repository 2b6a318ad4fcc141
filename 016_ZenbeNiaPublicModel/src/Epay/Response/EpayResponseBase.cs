/*
 * Fields common to every epay RESPONSE document. TYPE, MODE and INST are read from root attributes
 * and the rest from child elements, all kept as strings with no parsing. Subclasses add the parts
 * specific to each operation.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Response {
	public abstract class EpayResponseBase {
		[XmlAttribute(AttributeName = "TYPE")]
		public string RequestType { get; set; }

		[XmlAttribute(AttributeName = "MODE")]
		public string Mode { get; set; }
		
		[XmlAttribute(AttributeName = "INST")]
		public string Instance { get; set; }
		
		[XmlElement(ElementName = "TERMINALID")]
		public string TerminalId { get; set; }
		
		[XmlElement(ElementName = "SERVERDATETIME")]
		public string ServerDateTime { get; set; }
		
		[XmlElement(ElementName = "SERVERVERSION")]
		public string ServerVersion { get; set; }
		
		[XmlElement(ElementName = "HOSTTXID")]
		public string HostTransactionId { get; set; }
		
		[XmlElement(ElementName = "TXNERROR")]
		public string TransactionError { get; set; }
		
		/// <summary>
		/// Result stays a string, so it lines up with the codes in EpayErrorCode, such as "0" for
		/// Ok.
		/// </summary>
		[XmlElement(ElementName = "RESULT")]
		public string Result { get; set; }

		[XmlElement(ElementName = "RESULTTEXT")]
		public string ResultText { get; set; }
	}
}
