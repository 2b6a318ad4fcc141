using System.Xml.Serialization;

namespace ZenbeNia.Public.Model.Epay.Request {
	public class EpayReceiptRequest {
		[XmlElement(ElementName = "LANGUAGE")]
		public string Username { get; set; } = "EN";

		/// <summary>
		/// Set to 32 if reciept will print on epay printer
		/// Set to larger such as 48 if the POS will print the receipt
		/// </summary>
		[XmlElement(ElementName = "CHARSPERLINE")]
		public int CharsPerLine { get; set; } = 32;

		/// <summary>
		/// When left unset, the defaults give an English, 32-characters-per-line receipt in
		/// FULLTEXT form.
		/// </summary>
		[XmlElement(ElementName = "TYPE")]
		public string ReceiptType { get; set; } = "FULLTEXT";
	}
}
