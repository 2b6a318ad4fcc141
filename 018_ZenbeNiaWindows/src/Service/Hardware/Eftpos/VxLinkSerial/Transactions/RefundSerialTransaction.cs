/*
 * Starts a refund as the first command, sending the amount in cents. For example, 19.99 becomes
 * 1999, and the int cast drops any fraction of a cent, so 12.345 becomes 1234.
 */
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions
{
    public class RefundSerialTransaction : AcceptDeclineSerialTransaction
    {
        private readonly decimal _amount;

        public RefundSerialTransaction(bool printingSupported, string port, int transactionId, decimal amount)
            : base(printingSupported, port, transactionId)
        {
            _amount = amount;
        }

        protected override void SendFirstCommand()
        {
            Send(new VXLinkStartRefundMessage(TransactionId, 0, (int)(_amount * 100)));
        }
    }
}
