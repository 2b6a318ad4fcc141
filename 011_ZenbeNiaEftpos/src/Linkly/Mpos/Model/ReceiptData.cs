/*
 * Receipt lines from the terminal, with their type and pre-print flag.
 */
namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public class ReceiptData
    {
        public string Type { get; set; }
        public string[] ReceiptText { get; set; }
        public bool IsPrePrint { get; set; }
    }
}
