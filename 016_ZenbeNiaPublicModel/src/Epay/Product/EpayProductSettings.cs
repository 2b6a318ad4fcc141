/*
 * Product settings made of transaction types plus a BIN list.
 */
namespace ZenbeNia.Public.Model.Epay.Product {
	public class EpayProductSettings {
		public TransactionType[] TransactionTypes { get; set; }
		
		public Bin[] BinList { get; set; }
	}
}
