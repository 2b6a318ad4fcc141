using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	/// <summary>
	/// TERMINALTYPE defaults to "ZenbeNia" when the caller does not set it.
	/// </summary>
	public class EpayDevice {
		[XmlElement(ElementName = "TERMINALTYPE")]
		public string TerminalType { get; set; } = "ZenbeNia";
	}
}
