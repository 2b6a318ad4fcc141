/*
 * Starts a settlement cutover as the first command; clearing CanCancel in the constructor makes
 * SendCancel send nothing for this transaction.
 */
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions
{
    internal class SettlementCutoverSerialTransaction : AcceptDeclineSerialTransaction
    {
        public SettlementCutoverSerialTransaction(bool printingSupported, string port, int transactionId)
            : base(printingSupported, port, transactionId)
        {
            CanCancel = false;
        }

        protected override void SendFirstCommand()
        {
            Send(new VXLinkStartSettlementMessage(TransactionId, 0));
        }
    }
}
