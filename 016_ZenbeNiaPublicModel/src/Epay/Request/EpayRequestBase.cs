/*
 * Header shared by every epay REQUEST: TYPE and MODE become attributes on the root element, the
 * other values child elements, all as strings.
 */
using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	public abstract class EpayRequestBase {
		[XmlAttribute(AttributeName = "TYPE")]
		public string RequestType { get; set; }

		[XmlAttribute(AttributeName = "MODE")]
		public string Mode { get; set; }

		[XmlElement(ElementName = "TERMINALID")]
		public string TerminalId { get; set; }

		[XmlElement(ElementName = "LOCALDATETIME")]
		public string LocalDateTime { get; set; }
		
		[XmlElement(ElementName = "TXID")]
		public string TransactionId { get; set; }

		/// <summary>
		/// Created up front so each request carries a DEVICE element with the default terminal type
		/// unless a caller sets it to null.
		/// </summary>
		[XmlElement(ElementName = "DEVICE")]
		public EpayDevice Device { get; set; } = new EpayDevice();
	}
}
