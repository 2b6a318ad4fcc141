/*
 * Asks the terminal for the result of an existing transaction ID instead of starting a payment, so
 * the first command is a result request. With printing supported, an approval or decline first
 * fetches the receipt. The Accepted or Declined event is raised only when the receipt arrives, and
 * the receipt text is printed after that. Without printing it behaves like the base.
 */
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Transactions
{
    public class CheckLastTransaction : AcceptDeclineTransaction
    {
        #region Constructors

        public CheckLastTransaction(bool printingSupported, string server, int port, int transactionId, int amount, bool supportsExtras) :
            base(printingSupported, server, port, transactionId, amount, supportsExtras)
        {
        }

        #endregion

        #region Overrides

        protected override void SendFirstCommand()
        {
            Send(GenerateResultRequest());
        }

        /// <summary>
        /// ApprovedWithSig results do not pass through here, so they raise AcceptedWithSignature
        /// without fetching a receipt.
        /// </summary>
        protected override void OnAccept(EftposAmount amount)
        {
            // The outcome and the amount are stored for the receipt-response handler.
            _accepted = true;
            _acceptedAmount = amount;

            if (PrintingSupported)
            {
                // Uses merchant index 0, as the other requests do.
                Send(new VXLinkGetReceiptRequest(TransactionId, 0));
            }
            else
            {
                base.OnAccept(amount);
            }
        }

        protected override void OnDeclined()
        {
            _declined = true;

            if (PrintingSupported)
            {
                Send(new VXLinkGetReceiptRequest(TransactionId, 0));
            }
            else
            {
                base.OnDeclined();
            }
        }

        protected override void OnMessageReceived(VXLinkMessage message)
        {
            // Receipt replies are handled here before the base, which has no case for them.
            if (message is VXLinkGetReceiptResponse resultGetReceiptResponse)
            {
                if (_accepted)
                {
                    // The amount recorded at acceptance is passed on, so any surcharge or tip in the
                    // original amount is kept here.
                    base.OnAccept(_acceptedAmount);
                    // Print runs after the event is raised and the connection is closed, and its
                    // result is ignored.
                    Print(resultGetReceiptResponse.ReceiptText);
                }
                else if (_declined)
                {
                    base.OnDeclined();
                    Print(resultGetReceiptResponse.ReceiptText);
                }
                return;
            }

            base.OnMessageReceived(message);
        }
        #endregion

        #region Private

        private bool _accepted;

        private EftposAmount _acceptedAmount;

        private bool _declined;

        #endregion
    }
}
