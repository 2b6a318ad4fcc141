/*
 * Starts a sale, cash-out or both, depending on which of the two amounts is positive, using the
 * shared accept/decline flow.
 */
namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions
{

    using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

    public class PurchaseSerialTransaction : AcceptDeclineSerialTransaction
    {
        private readonly decimal _amount;

        private readonly decimal _cash;

        public PurchaseSerialTransaction(bool printingSupported, string port, int transactionId, decimal amount, decimal cash) : base(printingSupported, port, transactionId)
        {
            this._amount = amount;
            this._cash = cash;
        }

        protected override void SendFirstCommand()
        {
            // Amounts are sent in cents, truncated. For example, amount 20.00 and cash 50.00 send
            // 2000 and 5000 as purchase plus cash. Cash 50 with amount 0 is a cash-out. Cash 0
            // always sends a plain purchase, even for amount 0. 12.345 becomes 1234.
            if (_cash > 0 && _amount > 0)
            {
                Send(new VXLinkStartPurchasePlusCashMessage(this.TransactionId, 0, (int)(_amount * 100), (int)(_cash * 100)));
            }
            else if (_cash > 0)
            {
                Send(new VXLinkStartCashOutMessage(this.TransactionId, 0, (int)(_cash * 100)));
            }
            else
            {
                Send(new VXLinkStartPurchaseMessage(this.TransactionId, 0, (int)(_amount * 100)));
            }
        }
    }
}
