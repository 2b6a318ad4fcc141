/*
 * Base lifecycle of one terminal transaction. Begin starts the client, a connection starts an
 * 8-second status poll, and the first poll reply decides whether the derived class may send its
 * request. Incoming messages are filtered to this transaction's id, then polls, display text and
 * the rest each go to their own handler. Results reach the owner through events. Errors and
 * failures show a temporary message and call Stop, which nulls the client so late callbacks do
 * nothing.
 */
using System;
using System.Security.Cryptography;
using System.Timers;
using ZenbeNia.Eftpos.ENZ.ReceivedMessage;
using ZenbeNia.Eftpos.ENZ.SendMessage;
using Timer = System.Timers.Timer;

namespace ZenbeNia.Eftpos.ENZ
{
    public abstract class Transaction
    {
        private bool _canCancel;
        private Timer _pollTimer;
        private EftposClient _client;

        public event Action<string> DisplayMessage;
        public event Action<string> DisplayTemporaryMessage;
        public event Action<PromptParameters> Prompt;
        public event Action CanCancelChanged;

        /// <summary>
        /// Raises CanCancelChanged only on an actual change, so assigning the same value again is
        /// silent.
        /// </summary>
        public bool CanCancel
        {
            get
            {
                return _canCancel;
            }
            protected set
            {
                if (_canCancel == value)
                    return;
                _canCancel = value;
                CanCancelChanged?.Invoke();
            }
        }

        /// <summary>
        /// Only the first poll reply gates the request; later poll replies are ignored.
        /// </summary>
        private bool _firstPoll = true;

        protected Transaction(string ip, int port, int transactionId)
        {
            _client = new EftposClient(ip, port);
            _client.MessageReceived += _client_MessageReceived;
            _client.Error += _client_Error;
            _client.Connected += _client_Connected;
            _client.Reconnected += _client_Reconnected;
            TransactionId = transactionId;
        }

        public void Begin()
        {
            RaiseDisplayMessage("WAITING FOR TERMINAL");

            // A second Begin throws here, after the display text has already been raised.
            if (_pollTimer != null)
            {
                throw new Exception("Timer already begun");
            }
            // Created but not started; _client_Connected starts it, and it fires every 8 seconds
            // until Stop.
            _pollTimer = new Timer() { Interval = 8 * 1000 };
            _pollTimer.Elapsed += pollTimer_Elapsed;

            _client.Start();
        }

        private void pollTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (_client == null)
            {
                return;
            }

            SendPoll();
        }

        protected void SendPoll()
        {
            // Skips when the client reports a poll already queued, so slow replies do not pile up
            // polls.
            if (!_client.HasPollInQueue())
            {
                _client.SendAsync(new SendStatusPollMessage(TransactionId));
            }
        }

        private void _client_MessageReceived(ReceivedMessageBase message)
        {
            if (_client == null)
            {
                return;
            }

            // Ids are compared as text, so id 42 matches the reference "42" but not "042".
            if (message.SequenceReference != TransactionId.ToString())
            {
                return;
            }

            var statusPoll = message as ReceivedStatusPollMessage;
            if (statusPoll != null)
            {
                OnStatusPollReceived(statusPoll);
                return;
            }

            var displayMessage = message as ReceiveDisplayMessage;
            if (displayMessage != null)
            {
                RaiseDisplayMessage(displayMessage.Message);
                return;
            }

            OnMessageReceived(message);
        }

        private void OnStatusPollReceived(ReceivedStatusPollMessage statusPoll)
        {
            if (_firstPoll)
            {
                // A terminal that is not idle ends the transaction with a busy message before any
                // request is sent.
                if (statusPoll.Response != MessageResponseCode.TerminalIdle)
                {
                    OnFail("TERMINAL BUSY. PLEASE WAIT...");
                    return;
                }

                _firstPoll = false;
                SendFirstMessage();
            }
        }

        private void _client_Reconnected()
        {
            // After a reconnect, the request is sent again.
            SendFirstMessage();
        }

        public void Cancel()
        {
            if (!CanCancel)
            {
                throw new Exception("Cannot cancel");
            }

            _client.SendAsync(new SendCancelMessage(TransactionId));
        }

        protected abstract void SendFirstMessage();

        protected virtual void OnMessageReceived(ReceivedMessageBase message)
        { }

        protected void OnPrompt(PromptParameters p)
        {
            Prompt?.Invoke(p);
        }

        protected virtual void RaiseDisplayMessage(string message)
        {
            DisplayMessage?.Invoke(message);
        }

        protected void Send(SendMessageBase message)
        {
            _client.SendAsync(message);
        }

        protected int TransactionId { get; }

        protected virtual void OnFail(string message)
        {
            RaiseDisplayTemporaryMessage(message);
            Stop();
        }

        protected void RaiseDisplayTemporaryMessage(string message)
        {
            DisplayTemporaryMessage?.Invoke(message);
        }

        private void _client_Error(Exception obj)
        {
            OnFail(obj.Message);
        }

        protected virtual void _client_Connected()
        {
            // Starts the repeating poll and sends one poll at once instead of waiting 8 seconds.
            _pollTimer.Start();
            _client.SendAsync(new SendStatusPollMessage(TransactionId));
        }

        public virtual void Stop()
        {
            // Nulling _client makes the handlers above return early for anything that arrives
            // after Stop.
            _client?.Stop();
            _client = null;

            if (_pollTimer != null)
            {
                _pollTimer.Elapsed -= pollTimer_Elapsed;
                _pollTimer.Stop();
                _pollTimer.Close();
                _pollTimer.Dispose();
                _pollTimer = null;
            }
        }
    }
}
