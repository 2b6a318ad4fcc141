/*
 * Runs one cash-only withdrawal on the terminal, with no purchase amount. The base Transaction
 * connects, polls and calls SendFirstMessage once the terminal is idle. From then on, display text
 * passes through RaiseDisplayMessage, which sets CanCancel and arms or disarms a 60-second
 * watchdog. Result messages come in through OnMessageReceived and become Accepted or Declined with
 * receipt texts. A signature request instead becomes an operator prompt, and the transaction stays
 * open. If the watchdog fires, the operator is asked to decide the outcome, and that answer ends
 * the transaction.
 */
using System;
using System.Timers;
using ZenbeNia.Eftpos.ENZ.ReceivedMessage;
using ZenbeNia.Eftpos.ENZ.SendMessage;
using Timer = System.Timers.Timer;

namespace ZenbeNia.Eftpos.ENZ.Transactions
{
    /// <summary>
    /// Cash-only counterpart of PurchaseTransaction with the same watchdog, cancel and signature
    /// rules.
    /// </summary>
    public class CashOutTransaction : Transaction
    {
        /// <summary>
        /// The cash amount sent in the cashout request. It is only read when the request is sent.
        /// </summary>
        private readonly decimal _cash;
        /// <summary>
        /// Passed on in the request. The facade sets it true only when a Print action is available.
        /// </summary>
        private readonly bool _printOnReceipt;
        /// <summary>
        /// Null while the watchdog is disarmed. Each StartTimeoutTimer call replaces it with a new
        /// instance.
        /// </summary>
        private Timer _timeoutTimer;

        /// <summary>
        /// Both events pass the merchant receipt and then the customer receipt. These are empty
        /// strings when the operator answers the lost-communication prompt.
        /// </summary>
        public event Action<string, string> Accepted;
        public event Action<string, string> Declined;

        public CashOutTransaction(string ip, int port, int transactionId, decimal cash, bool printOnReceipt) : base(ip, port, transactionId)
        {
            _cash = cash;
            _printOnReceipt = printOnReceipt;
        }

        /// <summary>
        /// The base calls this after the first idle poll reply, and again after every reconnect. A
        /// reconnect therefore resends the same cashout request under the same TransactionId.
        /// </summary>
        protected override void SendFirstMessage()
        {
            // Cancelling is allowed from the moment the request is sent.
            CanCancel = true;
            Send(new SendCashoutMessage(TransactionId, _cash, _printOnReceipt));
        }

        private void StartTimeoutTimer()
        {
            if (_timeoutTimer != null)
            {
                StopTimeoutTimer();
            }

            // This is a one-shot 60-second watchdog, and restarting it replaces any running
            // instance.
            _timeoutTimer = new Timer(60 * 1000);
            _timeoutTimer.AutoReset = false;
            _timeoutTimer.Elapsed += _timeoutTimer_Elapsed;

            _timeoutTimer.Start();
        }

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
        /// The outcome is unknown, so the operator decides. YES and NO report empty receipts and
        /// stop. RETRY polls and re-arms the watchdog.
        /// </summary>
        private void _timeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Clearing the field here means a RETRY answer builds a new timer instead of reusing
            // this one.
            StopTimeoutTimer();
            OnPrompt(new PromptParameters
            {
                Message = "Communication with eftpos device lost. Check terminal",
                SubMessage = "Eftpos transaction approved?",
                Button1 = "YES",
                Button2 = "NO",
                Button3 = "RETRY",
                Button1CallBack = () =>
                {
                    RaiseDisplayTemporaryMessage("ACCEPTED");
                    OnAccepted(String.Empty, String.Empty);
                    Stop();
                },
                Button2CallBack = () =>
                {
                    RaiseDisplayTemporaryMessage("DECLINED");
                    OnDeclined(String.Empty, String.Empty);
                    Stop();
                },
                Button3CallBack = () =>
                {
                    // RaiseDisplayMessage turns CanCancel back on for "WAITING FOR TERMINAL". The
                    // second assignment switches it off again while the retry poll is outstanding.
                    CanCancel = false;
                    RaiseDisplayMessage("WAITING FOR TERMINAL");
                    CanCancel = false;
                    SendPoll();
                    StartTimeoutTimer();
                }
            });
        }

        /// <summary>
        /// Cancelling is allowed only before PIN entry. The watchdog runs only while the customer
        /// must act.
        /// </summary>
        protected override void RaiseDisplayMessage(string message)
        {
            switch (message.ToLower())
            {
                case "awaiting card":
                case "awaiting account":
                case "waiting for terminal":
                    CanCancel = true;
                    break;
                default:
                    CanCancel = false;
                    break;
            }
            // Example: Begin's first "WAITING FOR TERMINAL" turns CanCancel on and disarms the
            // watchdog, which is a no-op while none exists. A later "AWAITING PIN" turns CanCancel
            // off and starts a fresh 60-second timer.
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
        /// Signature and information messages keep the transaction running. Any other message ends
        /// it.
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

            // Only Accepted and Declined raise events. Cancelled and any other response code just
            // show the terminal's text temporarily, so the facade's TransactionAccepted and
            // TransactionDeclined do not fire for them.
            var p = message as ReceivedCashoutMessage;
            if (p != null)
            {
                if (p.Response == MessageResponseCode.Accepted)
                {
                    CanCancel = false;
                    OnAccepted(p.MerchantReceipt, p.CustomerReceipt);
                }
                else if (p.Response == MessageResponseCode.Cancelled)
                {
                    CanCancel = false;
                    RaiseDisplayTemporaryMessage(p.Display);
                }
                else if (p.Response == MessageResponseCode.Declined)
                {
                    CanCancel = false;
                    OnDeclined(p.MerchantReceipt, p.CustomerReceipt);
                }
                else
                {
                    CanCancel = false;
                    RaiseDisplayTemporaryMessage(p.Display);
                }
            }
            // information messages are ignored
            else if (message is ReceiveInformationMessage)
            {
                return;
            }

            // Reached after every cashout reply, and for any message type not matched above.
            Stop();
        }

        public override void Stop()
        {
            // The base first nulls the client so that late replies are dropped. The watchdog is
            // disarmed afterwards, so no lost-communication prompt appears for a finished
            // transaction.
            base.Stop();
            StopTimeoutTimer();
        }

        private void OnAccepted(string merchantReceipt, string customerReceipt)
        {
            Accepted?.Invoke(merchantReceipt, customerReceipt);
        }

        private void OnDeclined(string merchantReceipt, string customerReceipt)
        {
            Declined?.Invoke(merchantReceipt, customerReceipt);
        }

        /// <summary>
        /// The operator's signature decision is sent, and the transaction then waits for the final
        /// result.
        /// </summary>
        private void HandleSignatureMessage(ReceivedSignatureMessage signatureMessage)
        {
            // Neither button ends the transaction. The terminal's answer to the signature response
            // arrives later through OnMessageReceived.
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
