/*
 * Asks the terminal for the result of an earlier transaction id. When printing is on, an approved
 * or declined result is held back until the receipt is fetched. The receipt response then raises
 * the outcome and sends the receipt text to Print. Without printing the outcome is raised straight
 * away.
 */
namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions
{
    using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

    public class CheckLastTransactionSerial : AcceptDeclineSerialTransaction
    {
        /// <summary>
        /// Records which outcome is waiting for the receipt, so the later receipt response can
        /// raise the right event.
        /// </summary>
        private bool _accepted = false;

        private bool _declined = false;

        public CheckLastTransactionSerial(bool printingSupported, string port, int transactionId) :
            base(printingSupported, port,
                transactionId)
        {

        }

        protected override void SendFirstCommand()
        {
            // Queries the id given to the constructor. The owner passes the last stored
            // transaction id, not a new one.
            Send(new VXLinkResultRequest(this.TransactionId, 0));
        }

        protected override void OnAccept()
        {
            _accepted = true;
            if (PrintingSupported)
            {
                Send(new VXLinkGetReceiptRequest(this.TransactionId, 0));
            }
            else
            {
                base.OnAccept();
            }            
        }

        protected override void OnDeclined()
        {
            _declined = true;
            if (PrintingSupported)
            {
                Send(new VXLinkGetReceiptRequest(this.TransactionId, 0));
            }
            else
            {
                base.OnDeclined();
            }
        }

        protected override void OnMessageReceived(VXLinkMessage message)
        {
            // A receipt that arrives with neither flag set is dropped without reply. The outcome
            // event fires before printing, and Print's return value is not checked.
            if(message is VXLinkGetReceiptResponse r)
            {
                if(_accepted)
                {
                    base.OnAccept();
                    Print(r.ReceiptText);
                }
                else if(_declined)
                {
                    base.OnDeclined();
                    Print(r.ReceiptText);
                }
            }
            else
            {
                base.OnMessageReceived(message);
            }
        }
    }
}
