/*
 * Item details pairing an EAN with a PAN and a TID.
 */
namespace ZenbeNia.Public.Model.Epay {
	public class EpaySaleItemDetails {
		public string Ean { get; set; }

		public string Pan { get; set; }

		public string Tid { get; set; }
	}
}
