/*
 * Settlement report text lines, plus their type and pre-print flag.
 */
namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public class SettlementReport
    {
        public bool IsPreprint { get; set; }
        public string[] ReceiptText { get; set; }
        public string Type { get; set; }
    }
}
