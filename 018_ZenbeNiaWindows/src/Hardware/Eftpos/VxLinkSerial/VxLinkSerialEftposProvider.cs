/*
 * Drives a Verifone VXLink card terminal over a serial port as an EFTPOS provider, and supplies
 * the settings screen that configures it. Purchase, refund, logon and cutover each build a serial
 * transaction object for the stored port, wire its events to prompts, temporary messages and the
 * caller's callback, then start it. Before each of these four starts, a transaction id is
 * incremented and an outcome flag is cleared in the settings store. The outcome events wired here
 * set the flag again, so a cleared flag marks an interrupted transaction that
 * CheckLastTransactionResult can query by the same id. The settings controller edits the port and
 * print option, tests a connection and resets the stored state.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using ZenbeNia.Eftpos;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions;

namespace ZenbeNia.Windows.Hardware.Eftpos.VxLinkSerial
{
    /// <summary>
    /// EFTPOS provider that keeps its transaction bookkeeping in _settings, so the id, amounts and
    /// outcome flag are read back by later instances.
    /// </summary>
    public class VerifoneVXLinkSerial : EftposBase
    {
        private const string PortSettingsKey = "SerialEftposService_Address";
        private const string PrintOnReceiptPrinterSettingsKey = "SerialEftposService_PrintOnReceiptPrinter";

        private readonly ISystemSettings _systemSettings;
        private readonly ISettings _settings;
        private readonly IPrinterManager _printerManager;

        /// <summary>
        /// Purchase amount of the latest Purchase call, without cash. The shared accept handlers
        /// read it, but only Purchase's callback uses the value.
        /// </summary>
        private decimal _amount;

        public override string Name => "Verifone VXLink (Serial)";
        public override bool AllowsCashOut => true;
        public override bool AllowsCashOutWithoutPurchase => true;
        /// <summary>
        /// True while a transaction has started and no outcome event has set the flag back. The
        /// flag defaults to true when nothing is stored, so a fresh setup needs no check.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => !CurrentTransactionIdSuccesful;
        public override bool RequiresPrinter => PrintOnReceiptPrinter;

        public VerifoneVXLinkSerial(ISystemSettings systemSettings, ISettings settings, IEftposPrompt prompt, IPrinterManager printerManager) : base(prompt)
        {
            _systemSettings = systemSettings;
            _settings = settings;
            _printerManager = printerManager;
        }

        /// <summary>
        /// Sends terminal receipt text to the receipt printer. It returns false without printing
        /// when there is no receipt printer or it cannot print text.
        /// </summary>
        private bool Print(string receipt)
        {
            var printer = _printerManager.GetPrinter(TargetPrinter.Receipt);
            if (printer == null || !printer.CanPrintText)
                return false;

            printer.PrintText(TargetPrinter.Receipt, receipt);
            return true;
        }

        /// <summary>
        /// Applies the same test as Print without printing anything. Transactions get it as a
        /// delegate.
        /// </summary>
        private bool PrinterReadyCheck()
        {
            var printer = _printerManager.GetPrinter(TargetPrinter.Receipt);
            if (printer == null || !printer.CanPrintText)
                return false;
            
            return true;
        }
        
        /// <summary>
        /// Id of the latest transaction sent to the terminal, 0 when nothing is stored.
        /// CheckLastTransactionResult queries the terminal by this id.
        /// </summary>
        public int CurrentTransactionId
        {
            get => _settings.GetInt("VXS_CurrentTransactionId", 0);
            set => _settings.Save("VXS_CurrentTransactionId", value);
        }

        public bool CurrentTransactionIdSuccesful
        {
            get => _settings.GetBool("VXS_CurrentTransactionIdSuccesful", true);
            set => _settings.Save("VXS_CurrentTransactionIdSuccesful", value);
        }

        /// <summary>
        /// Amounts of the latest transaction, saved by GetNewTransactionId so
        /// CheckLastTransactionResult can report the amount without _amount.
        /// </summary>
        public decimal CurrentTransactionAmount
        {
            get => _settings.GetDecimal("VXS_CurrentTransactionAmount", 0);
            set => _settings.Save("VXS_CurrentTransactionAmount", value);
        }

        public decimal CurrentTransactionCashAmount
        {
            get => _settings.GetDecimal("VXS_CurrentTransactionCashAmount", 0);
            set => _settings.Save("VXS_CurrentTransactionCashAmount", value);
        }

        public string TerminalPort
        {
            get => _settings.GetString(PortSettingsKey);
            set => _settings.Save(PortSettingsKey, value);
        }

        /// <summary>
        /// Passed to every transaction and drives RequiresPrinter; it defaults to false.
        /// </summary>
        public bool PrintOnReceiptPrinter
        {
            get => _settings.GetBool(PrintOnReceiptPrinterSettingsKey, false);
            set => _settings.Save(PrintOnReceiptPrinterSettingsKey, value);
        }

        /// <summary>
        /// Logon and SettlementCutover carry zero amounts and a no-op accept callback, so only the
        /// messages and the outcome flag show their result.
        /// </summary>
        private void Logon()
        {
            var transaction = new LogonSerialTransaction(PrintOnReceiptPrinter, TerminalPort, GetNewTransactionId());
            HandleTransactionEvents(transaction);
            HandleAcceptDeclineTransactionEvents(transaction, a => { });
            transaction.Start();
        }
        
        private void SettlementCutover()
        {
            var transaction = new SettlementCutoverSerialTransaction(PrintOnReceiptPrinter, TerminalPort, GetNewTransactionId());
            HandleTransactionEvents(transaction);
            HandleAcceptDeclineTransactionEvents(transaction, a => { });
            transaction.Start();
        }

        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            // Tests each part and the total. For example, 60000 purchase plus 50000 cash passes
            // the first two tests but fails on 110000. A rejected request gets no transaction id
            // and no callback.
            if (amount >= 100000 || cash >= 100000 || amount + cash >= 100000)
            {
                DisplayTempMessage("TRANSACTION TOO LARGE (OVER $100,000)", () => {}, _systemSettings.Values.FailedMessageDuration);
                return;
            }

            // Set before the transaction starts because the accept handlers read it later.
            _amount = amount;

            var transaction = new PurchaseSerialTransaction(PrintOnReceiptPrinter, TerminalPort, GetNewTransactionId(amount, cash), amount, cash);
            HandleTransactionEvents(transaction);
            HandleAcceptDeclineTransactionEvents(transaction, accepted);
            transaction.Start();
        }

        /// <summary>
        /// Increments the stored id and clears the outcome flag before the terminal is contacted,
        /// so an interruption from here on leaves CheckLastTransactionResultRequired true. For
        /// example, stored id 7 becomes 8, and 8 is sent to the terminal.
        /// </summary>
        private int GetNewTransactionId(decimal amount, decimal cash)
        {
            CurrentTransactionId++;
            CurrentTransactionIdSuccesful = false;
            CurrentTransactionAmount = amount;
            CurrentTransactionCashAmount = cash;
            return CurrentTransactionId;
        }
        
        /// <summary>
        /// Works like the overload above but zeroes the stored amounts, for transactions that carry
        /// none.
        /// </summary>
        private int GetNewTransactionId()
        {
            CurrentTransactionId++;
            CurrentTransactionIdSuccesful = false;
            CurrentTransactionAmount = 0;
            CurrentTransactionCashAmount = 0;
            return CurrentTransactionId;
        }

        /// <summary>
        /// Every outcome, declined and busy included, sets the flag to true because the result is
        /// now known. Only the two accepted outcomes pass the caller's callback to
        /// DisplayTempMessage, with an EftposAmount built from _amount.
        /// </summary>
        private void HandleAcceptDeclineTransactionEvents(AcceptDeclineSerialTransaction transaction, Action<EftposAmount> accepted)
        {
            // Gives the transaction the receipt printer checks through this class's delegates.
            transaction.PrinterReadyCheck = PrinterReadyCheck;
            transaction.Print = Print;
            transaction.Prompt += ShowPrompt;
            transaction.Accepted += () =>
            {
                DisplayTempMessage("ACCEPTED", () => accepted(new EftposAmount(_amount)), _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.AcceptedWithSignature += () =>
            {
                DisplayTempMessage("ACCEPTED WITH SIGNATURE", () => accepted(new EftposAmount(_amount)), _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.Declined += () =>
            {
                DisplayTempMessage("DECLINED", null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.Busy += () =>
            {
                DisplayTempMessage("TERMINAL BUSY", null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
        }

        /// <summary>
        /// Wires the events all serial transactions share. Status text goes to the prompt, while
        /// cancel and error show a message and mark the outcome known.
        /// </summary>
        private void HandleTransactionEvents(SerialTransaction transaction)
        {
            transaction.StatusUpdated += s => Transaction_StatusUpdated(s, transaction);
            transaction.Cancelled += () =>
            {
                DisplayTempMessage("CANCELLED", null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.Error += s =>
            {
                DisplayTempMessageSub("ERROR", s, () => {}, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
        }

        private void Transaction_StatusUpdated(string status, SerialTransaction transaction)
        {
            // The terminal's TxInProgress status is shown as PROCESSING, which then matches the
            // case-insensitive test below.
            if (status == "TxInProgress")
                status = "PROCESSING";

            // A Cancel button appears only for a processing status on a transaction that allows
            // cancelling. After the button is pressed, the prompt is redrawn without it so cancel
            // cannot be sent again from that prompt.
            if (status.ToLower() == "processing" && transaction.CanCancel)
                ShowPrompt(new PromptParameters() {
                    Title = status,
                    Button1 = "Cancel",
                    Button1CallBack = () =>
                    {
                        transaction.SendCancel();
                        ShowPrompt(new PromptParameters() {Title = status});
                    }
                });
            else
                ShowPrompt(new PromptParameters() {Title = status});
        }

        /// <summary>
        /// Stores the refund amount with zero cash. The accept callback is invoked without any
        /// amount, and a null callback is skipped.
        /// </summary>
        public override void Refund(decimal amount, Action accepted)
        {
            var transaction = new RefundSerialTransaction(PrintOnReceiptPrinter, TerminalPort, GetNewTransactionId(amount, 0), amount);
            HandleTransactionEvents(transaction);
            HandleAcceptDeclineTransactionEvents(transaction, a => { accepted?.Invoke(); });
            transaction.Start();
        }

        /// <summary>
        /// Uses the given port instead of the saved one, id 0, and no stored state, so the settings
        /// screen can test a port before it is saved.
        /// </summary>
        public void Test(string port, Action success, Action<string> fail)
        {
            var transaction = new TestTransactionSerial(port, 0);
            transaction.Success += success;
            transaction.Fail += fail;
            transaction.Start();
        }

        /// <summary>
        /// Queries the terminal about the stored id without incrementing it. Accepted outcomes
        /// report the stored purchase amount, since _amount lives only in this object. Any outcome
        /// marks the flag true.
        /// </summary>
        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            var transaction = new CheckLastTransactionSerial(PrintOnReceiptPrinter, TerminalPort, CurrentTransactionId)
            {
                PrinterReadyCheck = PrinterReadyCheck,
                Print = Print
            };
            transaction.Accepted += () =>
            {
                DisplayTempMessage("ACCEPTED", () => accepted?.Invoke(new EftposAmount(CurrentTransactionAmount)), _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.Declined += () =>
            {
                DisplayTempMessage("DECLINED", null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.Busy += () =>
            {
                DisplayTempMessage("TERMINAL BUSY", null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            // Status text is shown as received, with no renaming and no Cancel button.
            transaction.StatusUpdated += s => ShowPrompt(new PromptParameters() {Title = s});
            transaction.Cancelled += () =>
            {
                DisplayTempMessage("CANCELLED", null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.Error += s =>
            {
                DisplayTempMessage("ERROR\r\n\r\n" + s, () => {}, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.AcceptedWithSignature += () =>
            {
                DisplayTempMessage("ACCEPTED WITH SIGNATURE", () => accepted?.Invoke(new EftposAmount(CurrentTransactionAmount)), _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.Start();
        }

        /// <summary>
        /// Only the port must be set; the print option has a default.
        /// </summary>
        public override bool ConfigIsValid()
        {
            return !string.IsNullOrEmpty(TerminalPort);
        }

        public override bool HasConfigController => true;

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new VerifoneVxLinkSerialSettings(viewService, messageBox, this);
        }

        /// <summary>
        /// Sets the id back to 1 and marks the outcome known, so no last-transaction check is
        /// demanded. Stored amounts are zeroed.
        /// </summary>
        internal void ResetState()
        {
            CurrentTransactionId = 1;
            CurrentTransactionIdSuccesful = true;
            CurrentTransactionAmount = 0;
            CurrentTransactionCashAmount = 0;
        }
    }

    /// <summary>
    /// Settings screen bound to one provider instance; it reads the current values into controls
    /// and writes them back on Accept.
    /// </summary>
    internal class VerifoneVxLinkSerialSettings : EftposConfigureController
    {
        private readonly VerifoneVXLinkSerial _verifoneVXLink;
        
        private ITextBox _port;
        private ICheckBox _printOnReceiptPrinter;

        public VerifoneVxLinkSerialSettings(IViewService viewService, IMessageBox messageBox, VerifoneVXLinkSerial verifoneVXLink) : base(viewService, messageBox)
        {
            _verifoneVXLink = verifoneVXLink;
        }

        protected override void SetupView()
        {
            View.Title = "Settings";
            View.Accept.Text = "Save";

            // Controls are filled from the provider's stored values when the view is built.
            _port = AddTextBox();
            _port.Text = _verifoneVXLink.TerminalPort;
            _port.Label = "Port";
            _port.Hint = "Enter terminal port";

            _printOnReceiptPrinter = AddCheckBox("Print on receipt printer");
            _printOnReceiptPrinter.Checked = _verifoneVXLink.PrintOnReceiptPrinter;

            var testButton = AddButton();
            testButton.Text = "Test";
            testButton.Clicked += TestButton_Clicked;

            var resetStateButton = AddButton();
            resetStateButton.Text = "Reset State";
            resetStateButton.Clicked += ResetStateButton_Clicked;
        }

        private void TestButton_Clicked(object sender, EventArgs e)
        {
            // Only an empty port is rejected here; the port is not trimmed before the test.
            if (string.IsNullOrEmpty(_port.Text))
            {
                MessageBox.ShowMessage("Error", "Empty terminal address.");
                return;
            }

            // The text is copied before the background task starts, so the task does not read the
            // text box.
            var port = _port.Text;

            RunAsyncUiTask(() => TestVxLink(port), "Connecting", "Failed to connect to terminal.");
        }

        /// <summary>
        /// Test reports through callbacks, so this polls the captured variables every millisecond
        /// until one is set. After 30 seconds it throws an exception with message Timeout out of
        /// the task.
        /// </summary>
        private async Task TestVxLink(string port)
        {
            await Task.Run(async () =>
            {
                var success = false;
                var error = "";
                _verifoneVXLink.Test(port, () =>
                {
                    success = true;
                }, e =>
                {
                    error = e;
                });

                var started = DateTime.Now;
                while (!success && string.IsNullOrEmpty(error))
                {
                    //wait 30 seconds
                    await Task.Delay(1);
                    if ((DateTime.Now - started).TotalSeconds >= 30)
                        throw new Exception("Timeout");
                }

                // Results go through UpdateUi because this code runs inside Task.Run.
                if (success)
                    UpdateUi(() => MessageBox.ShowMessage("Success", $"Terminal appears to be working correctly."));
                else
                    UpdateUi(() => MessageBox.ShowMessage("Error", error));
            });
        }

        private async void ResetStateButton_Clicked(object sender, EventArgs e)
        {
            // Button1 is Cancel, so only the Reset State choice reaches ResetState.
            var result = await MessageBox.ShowQuestion("Reset State", "Transaction data may be lost!", "Cancel", "Reset State", null, MessageBoxButtonStyle.Secondary);
            if (result == MessageBoxButton.Button1)
                return;

            _verifoneVXLink.ResetState();
        }

        protected override void Accept()
        {
            // The port is saved trimmed, while Validate only requires the untrimmed text to be
            // non-empty.
            _verifoneVXLink.TerminalPort = _port.Text.Trim();
            _verifoneVXLink.PrintOnReceiptPrinter = _printOnReceiptPrinter.Checked;
            base.Accept();
        }

        protected override bool Validate()
        {
            return !string.IsNullOrEmpty(_port.Text);
        }
    }
}
