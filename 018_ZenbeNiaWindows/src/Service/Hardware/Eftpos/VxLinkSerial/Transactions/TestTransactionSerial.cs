/*
 * Checks that the terminal answers. Once connected, it asks for the result of TransactionId, and
 * any reply counts as success: a message, a cancelled result, or a status other than the
 * CONNECTING one Start reports. Success closes the connection, and errors reach Fail through the
 * Error event.
 */
using System;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
 
namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions
{
    public class TestTransactionSerial : SerialTransaction
    {
        public event Action Success;
        public event Action<string> Fail;

        public TestTransactionSerial(string port, int transactionId)
            : base(port, transactionId)
        {
            Cancelled += () =>
            {
                Fail("Cancelled");
            };
            Error += (msg) =>
            {
                Fail(msg);
            };
        }

        protected override void OnFirstConnect()
        {
            Send(new VXLinkResultRequest(TransactionId, 0));
        }

        protected override void OnCancelledMessage()
        {
            OnSuccess();
        }

        protected override void OnStatusMessage(string status)
        {
            // The case-insensitive compare makes the CONNECTING status from Start not count as a
            // reply.
            if (string.Compare(status, "connecting", true) == 0)
                return;

            OnSuccess();
        }

        protected override void OnMessageReceived(VXLinkMessage message)
        {
            OnSuccess();
        }

        private void OnSuccess()
        {
            Success?.Invoke();
            CloseConnection();
        }
    }
}
