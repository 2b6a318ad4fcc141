/*
 * Transaction type with its name and the product items it offers.
 */
namespace ZenbeNia.Public.Model.Epay.Product {
	public class TransactionType {
		public string Type { get; set; }
		
		public string Name { get; set; }
		
		public TransactionTypeItem[] Items { get; set; }
	}
}
