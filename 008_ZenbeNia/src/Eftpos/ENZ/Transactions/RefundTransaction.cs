/*
 * Runs one refund exchange. It sends a refund request first, routes replies to signature prompts
 * or to the final accepted or declined outcome, and stops. Display messages decide whether the
 * operator may cancel and whether a one-minute timer watches for a silent terminal while it waits
 * for card, account or PIN. On timeout the operator is asked whether the terminal approved: YES or
 * NO ends the transaction without a terminal reply, and RETRY polls and waits another minute.
 * Information messages leave the transaction running, while any other non-signature message ends
 * it.
 */
using System;
using System.Timers;
using ZenbeNia.Eftpos.ENZ.ReceivedMessage;
using ZenbeNia.Eftpos.ENZ.SendMessage;

namespace ZenbeNia.Eftpos.ENZ.Transactions
{
    public class RefundTransaction : Transaction
    {
        private readonly decimal _amount;
        /// <summary>
        /// Null whenever no wait is being timed, and replaced on each start.
        /// </summary>
        private Timer _timeoutTimer;

        public event Action Accepted;
        public event Action Declined;

        public RefundTransaction(string ip, int port, int transactionId, decimal amount) : base(ip, port, transactionId)
        {
            _amount = amount;
        }

        protected override void SendFirstMessage()
        {
            // Set before the request goes out, so cancelling is possible while the terminal has
            // not yet answered.
            CanCancel = true;
            Send(new SendRefundMessage(TransactionId, _amount));
        }

        /// <summary>
        /// Clears any running timer first, so only one is armed at a time. It fires once, after
        /// 60000 ms, because AutoReset is false.
        /// </summary>
        private void StartTimeoutTimer()
        {
            if (_timeoutTimer != null)
            {
                StopTimeoutTimer();
            }
            _timeoutTimer = new Timer(60000) {AutoReset = false};
            _timeoutTimer.Elapsed += _timeoutTimer_Elapsed;
            _timeoutTimer.Start();
        }

        /// <summary>
        /// Does nothing when no timer is set. The handler is detached before disposal.
        /// </summary>
        private void StopTimeoutTimer()
        {
            if (_timeoutTimer != null)
            {
                _timeoutTimer.Elapsed -= _timeoutTimer_Elapsed;
                _timeoutTimer.Stop();
                _timeoutTimer.Close();
                _timeoutTimer.Dispose();
                _timeoutTimer = null;
            }
        }

        /// <summary>
        /// Raised on a thread-pool thread, because no SynchronizingObject is set. The timer is
        /// cleared before prompting, so only the callbacks can start a new one.
        /// </summary>
        private void _timeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            StopTimeoutTimer();
            OnPrompt(new PromptParameters
            {
                Message = "Communication with eftpos device lost. Check terminal\r\n\r\nEftpos txn approved?",
                Button1 = "YES",
                Button2 = "NO",
                Button3 = "RETRY",
                Button1CallBack = () =>
                {
                    // The operator's answer alone decides the outcome: Accepted is raised and the
                    // transaction stops.
                    RaiseDisplayTemporaryMessage("ACCEPTED");
                    OnAccepted();
                    Stop();
                },
                Button2CallBack = () =>
                {
                    RaiseDisplayTemporaryMessage("DECLINED");
                    OnDeclined();
                    Stop();
                },
                Button3CallBack = () =>
                {
                    // The display override stops the timer for this text and marks it cancellable,
                    // so CanCancel is cleared again afterwards. StartTimeoutTimer must come last,
                    // or the display call would cancel the new timer.
                    CanCancel = false;
                    RaiseDisplayMessage("WAITING FOR TERMINAL");
                    // Give it one more minute
                    CanCancel = false;
                    SendPoll();
                    StartTimeoutTimer();
                }
            });
        }

        /// <summary>
        /// Text matches without regard to case. For example, "AWAITING PIN" blocks cancelling but
        /// starts the timer, "AWAITING CARD" does both, and "WAITING FOR TERMINAL" is cancellable
        /// with the timer stopped. Any other text blocks cancelling and stops the timer.
        /// </summary>
        protected override void RaiseDisplayMessage(string message)
        {
            switch (message.ToLower())
            {
                case "awaiting card":
                case "awaiting account":
                case "waiting for terminal":
                case "refund password?":
                    CanCancel = true;
                    break;
                default:
                    CanCancel = false;
                    break;
            }
            switch (message.ToLower())
            {
                case "awaiting card":
                case "awaiting account":
                case "awaiting pin":
                    StartTimeoutTimer();
                    break;
                default:
                    StopTimeoutTimer();
                    break;
            }

            base.RaiseDisplayMessage(message);
        }

        /// <summary>
        /// The base handler runs first. A signature request returns without stopping. A refund
        /// reply raises Accepted, or shows the terminal's text and raises Declined for any other
        /// response. Information messages return early, and every other message type falls through
        /// to Stop.
        /// </summary>
        protected override void OnMessageReceived(ReceivedMessageBase message)
        {
            base.OnMessageReceived(message);
            var signatureMessage = message as ReceivedSignatureMessage;
            if (signatureMessage != null)
            {
                HandleSignatureMessage(signatureMessage);
                return;
            }

            var refundMessage = message as ReceivedRefundMessage;
            if (refundMessage != null)
            {
                if (refundMessage.Response == MessageResponseCode.Accepted)
                {
                    CanCancel = false;
                    OnAccepted();
                }
                else if (refundMessage.Response == MessageResponseCode.Cancelled)
                {
                    CanCancel = false;
                    RaiseDisplayTemporaryMessage(refundMessage.Display);
                    OnDeclined();
                }
                else
                {
                    CanCancel = false;
                    RaiseDisplayTemporaryMessage(refundMessage.Display);
                    OnDeclined();
                }
            }
            else if (message is ReceiveInformationMessage)
            {
                return;
            }
            Stop();
        }

        /// <summary>
        /// Also clears the timeout timer, so a stop from a prompt callback or a final reply leaves
        /// no timer armed.
        /// </summary>
        public override void Stop()
        {
            base.Stop();
            StopTimeoutTimer();
        }

        private void OnAccepted()
        {
            var handler = Accepted;
            handler?.Invoke();
        }

        private void OnDeclined()
        {
            var handler = Declined;
            handler?.Invoke();
        }

        /// <summary>
        /// Either answer shows the waiting text, which stops the timer, and sends the reply. The
        /// terminal's result then arrives through OnMessageReceived.
        /// </summary>
        private void HandleSignatureMessage(ReceivedSignatureMessage signatureMessage)
        {
            OnPrompt(new PromptParameters
            {
                Message = signatureMessage.Display,
                Button1 = "YES",
                Button2 = "NO",
                Button1CallBack = () =>
                {
                    CanCancel = false;
                    RaiseDisplayMessage("WAITING FOR TERMINAL");
                    Send(new SendSignatureResponse(TransactionId, true));
                },
                Button2CallBack = () =>
                {
                    CanCancel = false;
                    RaiseDisplayMessage("WAITING FOR TERMINAL");
                    Send(new SendSignatureResponse(TransactionId, false));
                }
            });
        }
    }
}
