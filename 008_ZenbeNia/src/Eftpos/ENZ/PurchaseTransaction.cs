/*
 * Runs a purchase on the terminal. Once the base class finds the terminal idle, it sends the
 * purchase request. It then turns terminal display text into cancel availability and a 60-second
 * timeout, and turns the final purchase reply into Accepted or Declined with the receipts.
 * Signature checks and the timeout go to the operator as prompts whose buttons send the answer or
 * settle the result by hand. The paths that settle the purchase call Stop, which also disposes the
 * timeout timer.
 */
using System;
using System.Security.Cryptography;
using System.Timers;
using ZenbeNia.Eftpos.ENZ.ReceivedMessage;
using ZenbeNia.Eftpos.ENZ.SendMessage;
using Timer = System.Timers.Timer;

namespace ZenbeNia.Eftpos.ENZ
{
    public class PurchaseTransaction : Transaction
    {
        private readonly decimal _amount;
        private readonly decimal _cash;
        private readonly bool _printOnReceipt;
        private Timer _timeoutTimer;

        public event Action<string, string> Accepted;
        public event Action<string, string> Declined;

        public PurchaseTransaction(string ip, int port, int transactionId, decimal amount, decimal cash, bool printOnReceipt) : base(ip, port, transactionId)
        {
            _amount = amount;
            _cash = cash;
            _printOnReceipt = printOnReceipt;
        }

        protected override void SendFirstMessage()
        {
            // Cancel is offered from the moment the request goes out.
            CanCancel = true;
            Send(new SendPurchaseMessage(TransactionId, _amount, _cash, _printOnReceipt));
        }

        private void StartTimeoutTimer()
        {
            if (_timeoutTimer != null)
            {
                StopTimeoutTimer();
            }

            // One-shot 60-second timer; any earlier timer is disposed first so only one can fire.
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
        /// Reached when the terminal has shown no other text for 60 seconds while waiting on card,
        /// account or PIN: YES and NO settle the purchase with empty receipts, RETRY polls again
        /// and restarts the countdown.
        /// </summary>
        private void _timeoutTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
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
                     // The display call below sets CanCancel back to true for this text and stops
                     // the timeout timer, which is why cancel is switched off again after it and
                     // the timer is restarted last.
                     CanCancel = false;
                     RaiseDisplayMessage("WAITING FOR TERMINAL");
                     CanCancel = false;
                     SendPoll();
                     StartTimeoutTimer();
                 }
            });
        }

        protected override void RaiseDisplayMessage(string message)
        {
            // Cancel is allowed only while the terminal waits for a card or an account choice, or
            // while this side shows its own wait text; AWAITING PIN, for example, turns cancel
            // off.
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

        protected override void OnMessageReceived(ReceivedMessageBase message)
        {
            base.OnMessageReceived(message);

            // A signature check leaves the transaction running, so it returns before Stop.
            var signatureMessage = message as ReceivedSignatureMessage;
            if (signatureMessage != null)
            {
                HandleSignatureMessage(signatureMessage);
                return;
            }

            var p = message as ReceivePurchaseMessage;
            if (p != null)
            {
                if (p.Response == MessageResponseCode.Accepted)
                {
                    CanCancel = false;
                    OnAccepted(p.MerchantReceipt, p.CustomerReceipt);
                }
                else if (p.Response == MessageResponseCode.Cancelled)
                {
                    // Cancelled and unlisted codes show the terminal's own text briefly and raise
                    // neither Accepted nor Declined.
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
                // Information messages also return early and keep the transaction running.
                return;
            }

            // Reached after a purchase reply or after any message type not handled above, ending
            // the transaction.
            Stop();
        }

        public override void Stop()
        {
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
        /// Either answer is sent under this transaction's id; the WAITING FOR TERMINAL text then
        /// turns cancel back on and stops the timeout.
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
