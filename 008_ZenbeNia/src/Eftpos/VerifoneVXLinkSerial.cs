using System;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Verifone.VXLink.Transactions;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions;

namespace ZenbeNia.Eftpos
{
    /// <summary>
    /// The Verifone terminal through VXLink, over the network or, with the "serial" setting, on a serial port, at
    /// the address LocalSettings.Values.VerifoneVxLinkSettings names. The transaction under way (id, amounts,
    /// whether its outcome came back) is kept there too, so one cut short is asked after at the next payment.
    /// </summary>
    public class VerifoneVXLinkSerial : IEftposProvider
    {
        private bool _serial;
        private Action _cancel;

        public event EventHandler ClearDisplay;
        public event EventHandler TransactionAccepted;
        public event EventHandler TransactionDeclined;
        public event EventHandler IsAvailableChanged;
        public event PrintReceiptHandler PrintReceipt;
        public event DisplayHandler Display;
        public event DisplayAsyncHandler DisplayAsync;
        public event DisplayAsyncHandler UpdateButtonsAsync;

        public bool IsAvailable => true;
        public string UnavailableMessage => string.Empty;
        public bool AllowsRefund => true;
        public bool AllowsCashoutWithoutPurchase => true;
        public string AdminFunctionsLogo => string.Empty;
        public EftposAdminFunction[] AdminFunctions => new EftposAdminFunction[0];
        public string Name => _serial ? "Verifone VXLink (Serial)" : "Verifone VXLink";
        public bool CheckLastTransactionResultRequired => !Settings.CurrentTransactionIdSuccesful;

        private static TerminalSettings Settings => LocalSettings.Values.VerifoneVxLinkSettings;

        public void SetSetting(string name, object setting)
        {
            if (name == "serial")
                _serial = (bool)setting;
        }

        /// <summary>Each transaction opens and closes its own connection, so there is none to open here.</summary>
        public void Start()
        {
        }

        /// <summary>Cancels the transaction under way, if the terminal still lets it be cancelled.</summary>
        public void Stop() => _cancel?.Invoke();

        public void SendButton(DisplayButtons button)
        {
            if (button == DisplayButtons.Cancel)
                _cancel?.Invoke();
        }

        public void Process(decimal amount, decimal cash)
        {
            var id = NewTransaction(amount, cash);
            if (_serial)
                Run(new PurchaseSerialTransaction(Settings.PrintingEnabled, Settings.SerialPort, id, amount, cash), Paid);
            else
                Run(new PurchaseTransaction(Settings.PrintingEnabled, Settings.TerminalIp, Settings.TerminalPort, id, amount.DecimalToAmount(), cash.DecimalToAmount(), (amount + cash).DecimalToAmount(), false), Paid);
        }

        public void ProcessRefund(decimal amount)
        {
            var id = NewTransaction(amount, 0);
            if (_serial)
                Run(new RefundSerialTransaction(Settings.PrintingEnabled, Settings.SerialPort, id, amount), Paid);
            else
                Run(new RefundTransaction(Settings.PrintingEnabled, Settings.TerminalIp, Settings.TerminalPort, id, amount.DecimalToAmount()), Paid);
        }

        /// <summary>
        /// Asks the terminal about the stored transaction: accepted gets its amount; a decline is shown; when the
        /// terminal cannot say (busy, cancelled, error), staff confirm the amount by hand.
        /// </summary>
        public void CheckLastTransactionResult(Action<decimal> accepted, Action<decimal> manual)
        {
            var amount = Settings.CurrentTransactionAmount;
            Action<bool?, string> done = (ok, message) =>
            {
                if (ok == false)
                {
                    Show(message, () => ClearDisplay?.Invoke(this, EventArgs.Empty));
                    return;
                }
                ClearDisplay?.Invoke(this, EventArgs.Empty);
                (ok == true ? accepted : manual)(amount);
            };
            if (_serial)
                Run(new CheckLastTransactionSerial(Settings.PrintingEnabled, Settings.SerialPort, Settings.CurrentTransactionId), done);
            else
                Run(new CheckLastTransaction(Settings.PrintingEnabled, Settings.TerminalIp, Settings.TerminalPort, Settings.CurrentTransactionId, (amount + Settings.CurrentTransactionCashAmount).DecimalToAmount(), false), done);
        }

        /// <summary>The hardware setup's test: transaction 0 on the given port, which leaves the stored one alone.</summary>
        public void Test(string port, Action success, Action<string> fail)
        {
            var transaction = new TestTransactionSerial(port, 0);
            transaction.Success += success;
            transaction.Fail += fail;
            transaction.Start();
        }

        /// <summary>
        /// The id and amounts are saved, and the outcome marked as not back, before the terminal is asked, so a
        /// restart mid-transaction still knows what to ask after.
        /// </summary>
        private static int NewTransaction(decimal amount, decimal cash)
        {
            LocalSettings.Update(v =>
            {
                v.VerifoneVxLinkSettings.CurrentTransactionId++;
                v.VerifoneVxLinkSettings.CurrentTransactionIdSuccesful = false;
                v.VerifoneVxLinkSettings.CurrentTransactionAmount = amount;
                v.VerifoneVxLinkSettings.CurrentTransactionCashAmount = cash;
            });
            return Settings.CurrentTransactionId;
        }

        /// <summary>Any answer of the terminal settles the stored transaction; done gets true (accepted), false
        /// (declined) or null (busy, cancelled, error), with the text to show.</summary>
        private static Action<bool?, string> Settling(Action<bool?, string> done) => (ok, message) =>
        {
            LocalSettings.Update(v => v.VerifoneVxLinkSettings.CurrentTransactionIdSuccesful = true);
            done(ok, message);
        };

        private void Run(AcceptDeclineTransaction transaction, Action<bool?, string> done)
        {
            done = Settling(done);
            transaction.PrinterReadyCheck = EftposPrinting.IsReady;
            transaction.Print = EftposPrinting.Print;
            transaction.Prompt += ShowPrompt;
            transaction.StatusUpdated += s => ShowStatus(s, transaction.CanCancel);
            transaction.Accepted += a => done(true, "ACCEPTED");
            transaction.AcceptedWithSignature += a => done(true, "ACCEPTED WITH SIGNATURE");
            transaction.Declined += () => done(false, "DECLINED");
            transaction.Busy += () => done(null, "TERMINAL BUSY");
            transaction.Cancelled += () => done(null, "CANCELLED");
            transaction.Error += s => done(null, s);
            _cancel = transaction.SendCancel;
            transaction.Start();
        }

        private void Run(AcceptDeclineSerialTransaction transaction, Action<bool?, string> done)
        {
            done = Settling(done);
            transaction.PrinterReadyCheck = EftposPrinting.IsReady;
            transaction.Print = EftposPrinting.Print;
            transaction.Prompt += ShowPrompt;
            transaction.StatusUpdated += s => ShowStatus(s, transaction.CanCancel);
            transaction.Accepted += () => done(true, "ACCEPTED");
            transaction.AcceptedWithSignature += () => done(true, "ACCEPTED WITH SIGNATURE");
            transaction.Declined += () => done(false, "DECLINED");
            transaction.Busy += () => done(null, "TERMINAL BUSY");
            transaction.Cancelled += () => done(null, "CANCELLED");
            transaction.Error += s => done(null, s);
            _cancel = transaction.SendCancel;
            transaction.Start();
        }

        /// <summary>A purchase or refund is paid only when accepted; any other outcome is shown until staff press OK.</summary>
        private void Paid(bool? ok, string message)
        {
            if (ok == true)
                TransactionAccepted?.Invoke(this, EventArgs.Empty);
            else
                Show(message, () => TransactionDeclined?.Invoke(this, EventArgs.Empty));
        }

        private void Show(string message, Action ok) =>
            DisplayAsync?.Invoke(new PromptParameters { Message = message, Button1 = "OK", Button1CallBack = ok });

        private void ShowStatus(string status, bool canCancel) =>
            Display?.Invoke(status == "TxInProgress" ? "PROCESSING" : status, string.Empty, canCancel ? DisplayButtons.Cancel : DisplayButtons.None);

        private void ShowPrompt(Public.AppLogic.Hardware.PromptParameters prompt) => DisplayAsync?.Invoke(new PromptParameters
        {
            Message = prompt.Title,
            SubMessage = prompt.SubTitle,
            Button1 = prompt.Button1,
            Button2 = prompt.Button2,
            Button3 = prompt.Button3,
            Button1CallBack = prompt.Button1CallBack,
            Button2CallBack = prompt.Button2CallBack,
            Button3CallBack = prompt.Button3CallBack
        });
    }
}
