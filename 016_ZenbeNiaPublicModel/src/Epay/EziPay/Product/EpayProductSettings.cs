/*
 * Holds product settings as an array of transaction types and an array of BIN entries.
 */
namespace ZenbeNia.Public.Model.Epay.EziPay.Product {
    public class EpayProductSettings {
        public TransactionType[] TransactionTypes { get; set; }

        public Bin[] BinList { get; set; }
    }
}
