/*
 * Starts a terminal logon using the shared accept/decline flow, and does not allow cancelling.
 */
namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions
{

    using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

    internal class LogonSerialTransaction : AcceptDeclineSerialTransaction
    {
        public LogonSerialTransaction(bool printingSupported, string port, int transactionId) : base(printingSupported, port, transactionId)
        {
            // With this false, the owner's status prompt shows no Cancel button while the logon
            // runs.
            CanCancel = false;
        }

        protected override void SendFirstCommand()
        {
            Send(new VXLinkStartLogonMessage(this.TransactionId, 0));
        }
    }
}
