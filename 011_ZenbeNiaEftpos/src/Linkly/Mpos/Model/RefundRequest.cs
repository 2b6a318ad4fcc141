/*
 * Refund request body: the shared transaction fields with TxnType overridden to "R", plus analysis
 * data created up front so that its REF can be set directly.
 */
namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    public class RefundRequest : RequestBase<RefundRequestData>
    {
        public RefundRequest()
        {
            Request = new RefundRequestData();
        }
    }

    public class RefundRequestData : TransactionRequestData
    {
        public RefundRequestData()
        {
            TransactionType = "R";
            PurchaseAnalysisData = new PurchaseAnalysisData();
        }

        public PurchaseAnalysisData PurchaseAnalysisData { get; set; }
    }
}
