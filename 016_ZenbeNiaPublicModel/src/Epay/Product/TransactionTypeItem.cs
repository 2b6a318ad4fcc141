/*
 * Product entry keyed by EAN; min, max, PIN, title and value are all strings.
 */
namespace ZenbeNia.Public.Model.Epay.Product {
	public class TransactionTypeItem {
		public string Ean { get; set; }
		
		public string Min { get; set; }
		
		public string Max { get; set; }
		
		public string Pin { get; set; }
		
		public string Title { get; set; }
		
		public string Value { get; set; }
		
	}
}
