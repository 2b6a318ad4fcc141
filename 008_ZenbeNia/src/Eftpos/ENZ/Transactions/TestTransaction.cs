/*
 * Checks that a terminal can be reached, using transaction id 0. SendFirstMessage sends nothing:
 * it reports success and stops. Failures go to the failure callback after the base type's own
 * handling.
 */
using System;

namespace ZenbeNia.Eftpos.ENZ.Transactions
{
    public class TestTransaction : Transaction
    {
        private readonly Action _success;
        private readonly Action<string> _failure;

        public TestTransaction(string ip, int port, Action success,  Action<string> failure) : base(ip, port, 0)
        {
            _success = success;
            _failure = failure;
        }

        protected override void OnFail(string message)
        {
            base.OnFail(message);
            _failure?.Invoke(message);
        }

        protected override void SendFirstMessage()
        {
            _success?.Invoke();
            this.Stop();
        }
    }
}
