/*
 * Adapts the terminal's transaction classes to the point-of-sale provider interface. Purchase,
 * cashout and refund calls each build a transaction with the stored server and port and a fresh id
 * from the injected counter, wire its events, then begin it. Display, prompt and cancel-state
 * events reach the UI only while they come from the newest transaction, held in _lastTransaction.
 * A result is shown either as a timed temporary message or as a print prompt, and
 * TransactionAccepted or TransactionDeclined is raised only when that message times out or the
 * operator presses a button. One temporary-message timer is shared, and a new display or prompt
 * cancels it.
 */
using System;
using System.Timers;
using ZenbeNia.Eftpos.ENZ.SendMessage;
using ZenbeNia.Eftpos.ENZ.Transactions;
using Timer = System.Timers.Timer;

namespace ZenbeNia.Eftpos.ENZ
{
    public class EftposNewZealand : IEftposProvider
    {
        /// <summary>
        /// Called once per purchase, cashout or refund to get the transaction id; the transaction
        /// then accepts only replies whose sequence reference equals this id as text.
        /// </summary>
        private readonly Func<int> _increase;
        private string _server;
        private int _port;

        public event DisplayHandler Display;
        public event DisplayAsyncHandler DisplayAsync;
        public event DisplayAsyncHandler UpdateButtonsAsync;
        public event EventHandler ClearDisplay;
        public event EventHandler IsAvailableChanged;
        public event EventHandler TransactionDeclined;
        public event EventHandler TransactionAccepted;
        public event PrintReceiptHandler PrintReceipt;

        public bool IsAvailable => true;
        public bool AllowsCashoutWithoutPurchase => true;
        public string UnavailableMessage { get; }
        public string Name => "Eftpos NZ";
        public bool AllowsRefund { get { return true; } }
        public Action<string> Print { get; set; }

        public EftposNewZealand(Func<int> increase)
        {
            _increase = increase;
        }

        public void Start()
        { }

        public void Stop()
        { }

        /// <summary>
        /// Names match case-insensitively and unknown names are ignored; values must already have
        /// the exact type, so a port given as the string "8080" or as a long throws.
        /// </summary>
        public void SetSetting(string name, object setting)
        {
            switch (name.ToLower())
            {
                case "server": if (!(setting is string))
                    {
                        throw new Exception("Server setting must be a string.");
                    }
                    _server = (string)setting;
                    break;
                case "port":

                    if (!(setting is int))
                    {
                        throw new Exception("Port setting must be an integer.");
                    }
                    _port = (int)setting;
                    break;
            }
        }

        /// <summary>
        /// A pure cashout needs cash above zero and amount exactly zero; any other mix, such as
        /// amount 10 with cash 20, or both zero, goes to a purchase carrying both values.
        /// </summary>
        public void Process(decimal amount, decimal cash)
        {
            if (cash > 0 && amount == 0)
            {
                BeginCashout(cash);
            }
            else
            {
                BeginPurchase(amount, cash);
            }
        }

        /// <summary>
        /// Newest transaction wired by HanandleTransactionEvents; events from any earlier
        /// transaction are dropped by comparing against it.
        /// </summary>
        Transaction _lastTransaction;

        private void BeginPurchase(decimal amount, decimal cash)
        {
            var t = new PurchaseTransaction(_server, _port, _increase(), amount, cash, Print != null);
            // Wiring runs before Begin because Begin raises WAITING FOR TERMINAL at once, and that
            // text is only forwarded after _lastTransaction points at this transaction.
            HanandleTransactionEvents(t);
            t.Accepted += Purchase_Accepted;
            t.Declined += Purchase_Declined;
            t.Begin();
        }

        private void BeginCashout(decimal cash)
        {
            var t = new CashOutTransaction(_server, _port, _increase(), cash, Print != null);
            HanandleTransactionEvents(t);
            t.Accepted += Purchase_Accepted;
            t.Declined += Purchase_Declined;
            t.Begin();
        }

        /// <summary>
        /// With no Print action or with either receipt empty, ACCEPTED shows for two seconds and
        /// the event fires when the timer clears it; otherwise the merchant copy prints at once and
        /// the operator chooses whether to print the customer copy, with the event raised after
        /// either button.
        /// </summary>
        private void Purchase_Accepted(string merchantReceipt, string customerReceipt)
        {
            if (Print == null || string.IsNullOrEmpty(merchantReceipt) || string.IsNullOrEmpty(customerReceipt))
            {
                DisplayTempMessage("ACCEPTED", () =>
                {
                    TransactionAccepted?.Invoke(this, new EventArgs());
                }, 2);
            }
            else
            {
                Print(merchantReceipt);
                DisplayAsync?.Invoke(new PromptParameters
                {
                    Message = "ACCEPTED",
                    SubMessage = "Print customer EFTPOS receipt?",
                    Button1 = "PRINT",
                    Button1CallBack = () =>
                    {
                        Print(customerReceipt);
                        TransactionAccepted?.Invoke(this, new EventArgs());
                    },
                    Button2 = "NO CUSTOMER RECEIPT",
                    Button2CallBack = () =>
                    {
                        TransactionAccepted?.Invoke(this, new EventArgs());
                    }
                });
            }
        }

        /// <summary>
        /// Mirrors Purchase_Accepted but ends in TransactionDeclined, so a decline that carries
        /// both receipts still prints the merchant copy.
        /// </summary>
        private void Purchase_Declined(string merchantReceipt, string customerReceipt)
        {
            if (Print == null || string.IsNullOrEmpty(merchantReceipt) || string.IsNullOrEmpty(customerReceipt))
            {
                DisplayTempMessage("DECLINED", () =>
                {
                    TransactionDeclined?.Invoke(this, new EventArgs());
                }, 2);
            }
            else
            {
                Print(merchantReceipt);
                DisplayAsync?.Invoke(new PromptParameters
                {
                    Message = "DECLINED",
                    SubMessage = "Print customer EFTPOS receipt?",
                    Button1 = "PRINT",
                    Button1CallBack = () =>
                    {
                        Print(customerReceipt);
                        TransactionDeclined?.Invoke(this, new EventArgs());
                    },
                    Button2 = "NO CUSTOMER RECEIPT",
                    Button2CallBack = () =>
                    {
                        TransactionDeclined?.Invoke(this, new EventArgs());
                    }
                });
            }
        }

        public void SendButton(DisplayButtons button)
        { }

        public string AdminFunctionsLogo => string.Empty;
        public EftposAdminFunction[] AdminFunctions => new EftposAdminFunction[] { };

        /// <summary>
        /// Uses the given address, not the stored settings, and wires no display events, so
        /// _lastTransaction and the UI stay untouched.
        /// </summary>
        public void Test(string ip, int port, Action success, Action<string> fail)
        {
            var t = new TestTransaction(ip, port, success, fail);
            t.Begin();
        }

        public void ProcessRefund(decimal amount)
        {
            // Refund results carry no receipts, so both outcomes only show a two-second message
            // before raising the matching event.
            var t = new RefundTransaction(_server, _port, _increase(), amount);
            HanandleTransactionEvents(t);
            t.Accepted += () =>
            {
                DisplayTempMessage("ACCEPTED", () =>
                {
                    TransactionAccepted?.Invoke(this, new EventArgs());
                }, 2);
            };
            t.Declined += () =>
            {
                DisplayTempMessage("DECLINED", () =>
                {
                    TransactionDeclined?.Invoke(this, new EventArgs());
                }, 2);
            };
            t.Begin();
        }

        private void HanandleTransactionEvents(Transaction transaction)
        {
            transaction.DisplayMessage += message =>
            {
                // An older transaction can still raise events after a newer one starts; this check
                // keeps its text off the screen.
                if (transaction != _lastTransaction)
                    return;
                DisplayMessage(message);
            };
            transaction.DisplayTemporaryMessage += message =>
            {
                if (transaction != _lastTransaction)
                    return;
                DisplayTempMessage(message);
            };
            transaction.Prompt +=
                prompt =>
                {
                    if (transaction != _lastTransaction)
                        return;
                    // A prompt waits for the operator, so a pending temporary message must not
                    // clear it or run its follow-up action.
                    StopTempTimer();
                    DisplayAsync?.Invoke(prompt);
                };
            transaction.CanCancelChanged += () =>
            {
                if (transaction != _lastTransaction)
                    return;
                // Only the buttons are refreshed: with an empty message, CanCancelParameters shows
                // CANCEL while cancellable and no button otherwise.
                UpdateButtonsAsync?.Invoke(CanCancelParameters(String.Empty));
            };
            _lastTransaction = transaction;
        }

        Timer _tempTimer;

        /// <summary>
        /// Replaces any pending temporary message, shows the text, then after the delay clears the
        /// display and runs action; seconds 2 gives an Interval of 2000 ms, and the callback runs
        /// on a timer thread.
        /// </summary>
        private void DisplayTempMessage(string message, Action action = null, int seconds = 5)
        {
            StopTempTimer();
            DisplayAsync?.Invoke(new PromptParameters { Message = message });
            var tempTimer = new Timer { Interval = seconds * 1000 };
            tempTimer.Elapsed += (e1, e2) =>
            {
                // The timer repeats by default, so it stops itself on the first tick and the clear
                // and action run once.
                StopTimer(tempTimer);
                ClearDisplay?.Invoke(this, new EventArgs());
                action?.Invoke();
            };
            _tempTimer = tempTimer;
            tempTimer.Start();
        }

        private void StopTimer(Timer timer)
        {
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Stop();
                timer.Close();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Adds a CANCEL button while the current transaction is cancellable; stopping the
        /// temporary timer afterwards keeps an older countdown from clearing this newer text.
        /// </summary>
        private void DisplayMessage(string message)
        {
            if (_lastTransaction.CanCancel)
            {
                DisplayAsync?.Invoke(CanCancelParameters(message));
            }
            else
            {
                DisplayAsync?.Invoke(new PromptParameters { Message = message });
            }
            StopTempTimer();
        }

        private void StopTempTimer()
        {
            if (_tempTimer != null)
            {
                StopTimer(_tempTimer);
                _tempTimer = null;
            }
        }

        /// <summary>
        /// The callback checks CanCancel again when pressed, because Cancel throws if the state
        /// changed after the button was drawn.
        /// </summary>
        private PromptParameters CanCancelParameters(string message)
        {
            return new PromptParameters()
            {
                Message = message,
                Button1 = _lastTransaction?.CanCancel ?? false ? "CANCEL" : null,
                Button1CallBack = () =>
                {
                    if (_lastTransaction?.CanCancel ?? false)
                    {
                        _lastTransaction?.Cancel();
                    }
                }
            };
        }

        public bool CheckLastTransactionResultRequired { get { return false; } }

        public void CheckLastTransactionResult(Action<decimal> accepted, Action<decimal> manual)
        {
            throw new NotSupportedException("Checking the last transaction result is not supported.");
        }
    }
}
