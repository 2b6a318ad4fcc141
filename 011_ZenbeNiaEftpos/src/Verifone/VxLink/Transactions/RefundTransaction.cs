/*
 * Refunds the total through the shared approval flow, without extras support.
 */
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Transactions
{
    public class RefundTransaction : AcceptDeclineTransaction
    {
        #region Constructors

        /// <summary>
        /// supportsExtras is fixed to false, so polling uses the plain result request.
        /// </summary>
        public RefundTransaction(bool printingSupported, string server, int port, int transactionId, int amount) :
            base(printingSupported, server, port, transactionId, amount, false)
        {
        }

        #endregion

        #region Overrides

        protected override void SendFirstCommand()
        {
            // The refund amount sent is Total, with merchant index 0.
            Send(new VXLinkStartRefundMessage(TransactionId, 0, Total.GetValueOrDefault()));
        }
        #endregion
    }
}
