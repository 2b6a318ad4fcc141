/*
 * Describes a transaction type by its type, name and items, and a BIN entry that pairs a name and
 * value with an Ean.
 */
namespace ZenbeNia.Public.Model.Epay.EziPay.Product {
    public class TransactionType {
        public string Type { get; set; }

        public string Name { get; set; }

        public TransactionTypeItem[] Items { get; set; }
    }

    public class Bin {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Ean { get; set; }
    }
}
