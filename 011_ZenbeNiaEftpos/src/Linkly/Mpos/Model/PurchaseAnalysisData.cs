/*
 * String fields sent with refunds and returned with transactions; the shown code uses only REF.
 */
namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public class PurchaseAnalysisData
    {
        public string SUR { get; set; }
        public string REF { get; set; }
        public string HRC { get; set; }
        public string AMT { get; set; }
        public string CEM { get; set; }
    }
}
