/*
 * Checks that the terminal can be reached. It connects, requests the result for its ID and reports
 * Success on any reply, then closes. Errors are turned into Fail with their text.
 */
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;

using System;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Transactions
{
    public class TestTransaction : Transaction
    {
        public event Action Success;
        public event Action<string> Fail;

        public TestTransaction(string server, int port, int transactionId) : base(server, port, transactionId, false)
        {
            Cancelled += () => Fail?.Invoke("Cancelled");
            Error += (msg) => Fail?.Invoke(msg);
        }

        protected override void OnFirstConnect()
        {
            Send(GenerateResultRequest());
        }

        /// <summary>
        /// A cancelled result still shows that the terminal answered, so it counts as success.
        /// </summary>
        protected override void OnCancelledMessage()
        {
            OnSuccess();
        }

        protected override void OnStatusMessage(string status)
        {
            // Only a status reading connecting, in any letter case, is ignored; every other status
            // counts as success.
            if (status.ToLower() == "connecting")
            {
                return;
            }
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
