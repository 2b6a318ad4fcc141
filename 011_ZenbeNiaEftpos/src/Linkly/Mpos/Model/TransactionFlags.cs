/*
 * Transaction flags from the terminal, each kept as the raw string received rather than parsed
 * into a bool or enum.
 */
namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public class TransactionFlags
    {
        public string Offline { get; set; }
        public string ReceiptPrinted { get; set; }
        public string CardEntry { get; set; }
        public string CommsMethod { get; set; }
        public string Currency { get; set; }
        public string PayPass { get; set; }
        public string UndefinedFlag6 { get; set; }
        public string UndefinedFlag7 { get; set; }
    }
}
