/*
 * Adapts the app's EFTPOS interface to a VXLink terminal on a serial port. Each operation first
 * reserves a new transaction id and persists it with its amounts and a "not yet resolved" flag. It
 * then builds a transaction for the configured port and printing mode, wires its events to prompts
 * and temporary messages, and starts it. Each outcome handler sets the flag back to resolved.
 * While the flag is unresolved, CheckLastTransactionResultRequired is true, and
 * CheckLastTransactionResult queries the stored id. Receipt printing and readiness go to the
 * printer manager's receipt printer.
 */
namespace ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial
{
    using ZenbeNia.Eftpos;
    using ZenbeNia.Public.AppLogic.Hardware;
    using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
    using ZenbeNia.Public.AppLogic.Hardware.Printing;
    using ZenbeNia.Public.AppLogic.Platform;
    using ZenbeNia.Public.AppLogic.Settings;
    using System;
    using ZenbeNia.Windows.Service.Hardware.Eftpos.VxLinkSerial.Transactions;

    public class VerifoneVXLinkSerial : EftposBase
    {
        private const string PortSettingsKey = "SerialEftposService_Address";

        private const string PrintOnReceiptPrinterSettingsKey = "SerialEftposService_PrintOnReceiptPrinter";

        private readonly ISystemSettings _systemSettings;

        private readonly ISettings _settings;

        private readonly IPrinterManager _printerManager;

        /// <summary>
        /// Set only in Purchase and handed to the accepted callback. Logon and refund callbacks
        /// ignore the value they receive.
        /// </summary>
        private decimal _amount;

        public override string Name => "Verifone VXLink (Serial)";

        public override bool AllowsCashOut => true;

        public override bool AllowsCashOutWithoutPurchase => true;

        /// <summary>
        /// True from the moment a new id is reserved until any outcome handler runs. If nothing is
        /// stored, the default true means no check is needed.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => !this.CurrentTransactionIdSuccesful;

        public override bool RequiresPrinter => this.PrintOnReceiptPrinter;

        public VerifoneVXLinkSerial(ISystemSettings systemSettings, ISettings settings, IEftposPrompt prompt, IPrinterManager printerManager) : base(prompt)
        {
            this._systemSettings = systemSettings;
            this._settings = settings;
            this._printerManager = printerManager;
        }

        /// <summary>
        /// Returns false when no receipt printer exists or it cannot print text, and the
        /// transaction then replies PrinterError. It returns true once the text is handed to the
        /// printer.
        /// </summary>
        private bool Print(string receipt)
        {
            IPrinter printer = this._printerManager.GetPrinter(TargetPrinter.Receipt);

            if (printer == null || !printer.CanPrintText)
            {
                return false;
            }

            printer.PrintText(TargetPrinter.Receipt, receipt);
            return true;
        }

        /// <summary>
        /// Uses the same test as Print but prints nothing. The transaction uses it before starting
        /// and when the terminal asks about readiness.
        /// </summary>
        private bool PrinterReadyCheck()
        {
            IPrinter printer = this._printerManager.GetPrinter(TargetPrinter.Receipt);

            if (printer == null || !printer.CanPrintText)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// These are kept in settings, so they survive a restart. Defaults are id 0 and resolved
        /// (true) when never saved.
        /// </summary>
        public int CurrentTransactionId { get => _settings.GetInt("VXS_CurrentTransactionId", 0); set => _settings.Save("VXS_CurrentTransactionId", value); }
        public bool CurrentTransactionIdSuccesful { get => _settings.GetBool("VXS_CurrentTransactionIdSuccesful", true); set => _settings.Save("VXS_CurrentTransactionIdSuccesful", value); }
        public decimal CurrentTransactionAmount { get => _settings.GetDecimal("VXS_CurrentTransactionAmount"); set => _settings.Save("VXS_CurrentTransactionAmount", value); }
        public decimal CurrentTransactionCashAmount { get => _settings.GetDecimal("VXS_CurrentTransactionCashAmount"); set => _settings.Save("VXS_CurrentTransactionCashAmount", value); }

        public string TerminalPort
        {
            get
            {
                return _settings.GetString(PortSettingsKey);
            }

            set
            {
                _settings.Save(PortSettingsKey, value);
            }
        }

        public bool PrintOnReceiptPrinter
        {
            get
            {
                return _settings.GetBool(PrintOnReceiptPrinterSettingsKey, false);
            }

            set
            {
                _settings.Save(PrintOnReceiptPrinterSettingsKey, value);
            }
        }

        private void Logon()
        {
            // No purchase amount applies, so the accepted callback is a no-op and the amounts are
            // stored as 0.
            LogonSerialTransaction transaction = new LogonSerialTransaction(PrintOnReceiptPrinter, TerminalPort, GetNewTransactionId());
            this.HandleTransactionEvents(transaction);
            this.HandleAcceptDeclineTransactionEvents(transaction, p => { });
            transaction.Start();
        }

        private void SettlementCutover()
        {
            SettlementCutoverSerialTransaction transaction = new SettlementCutoverSerialTransaction(PrintOnReceiptPrinter, TerminalPort, GetNewTransactionId());
            this.HandleTransactionEvents(transaction);
            this.HandleAcceptDeclineTransactionEvents(transaction, p => { });
            transaction.Start();
        }

        public override void Purchase(decimal amount, decimal cash, Action<decimal> accepted)
        {
            // Rejects when either part or their sum reaches 100000. For example, 60000 + 40000 =
            // 100000 is refused. No transaction id is reserved for a refused request.
            if (amount >= 100000 || cash >= 100000 || amount + cash >= 100000)
            {
                DisplayTempMessage("TRANSACTION TOO LARGE (OVER $100,000)", () => { }, _systemSettings.Values.FailedMessageDuration);
                return;
            }

            _amount = amount;
            // The id and amounts are persisted before the terminal is contacted. If the app stops
            // mid-sale, the unresolved flag remains for a later check.
            PurchaseSerialTransaction transaction = new PurchaseSerialTransaction(PrintOnReceiptPrinter, TerminalPort, GetNewTransactionId(amount, cash), amount, cash);
            this.HandleTransactionEvents(transaction);
            this.HandleAcceptDeclineTransactionEvents(transaction, accepted);
            transaction.Start();
        }

        private int GetNewTransactionId(decimal amount, decimal cash)
        {
            // Each setter saves immediately. For example, stored id 7 becomes 8, 8 is returned,
            // and the flag becomes false.
            CurrentTransactionId++;
            CurrentTransactionIdSuccesful = false;
            CurrentTransactionAmount = amount;
            CurrentTransactionCashAmount = cash;
            return CurrentTransactionId;
        }

        private int GetNewTransactionId()
        {
            CurrentTransactionId++;
            CurrentTransactionIdSuccesful = false;
            CurrentTransactionAmount = 0;
            CurrentTransactionCashAmount = 0;
            return CurrentTransactionId;
        }

        /// <summary>
        /// Accepted and AcceptedWithSignature pass the caller's callback as the temp message's
        /// completion action. Every outcome, including decline and busy, marks the id resolved,
        /// since the terminal's answer is known.
        /// </summary>
        private void HandleAcceptDeclineTransactionEvents(AcceptDeclineSerialTransaction transaction, Action<decimal> accepted)
        {
            transaction.PrinterReadyCheck = PrinterReadyCheck;
            transaction.Print = Print;
            transaction.Prompt += this.ShowPrompt;
            transaction.Accepted += () =>
            {
                DisplayTempMessage("ACCEPTED", () =>
                {
                    accepted(_amount);
                }, _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.AcceptedWithSignature += () =>
            {
                DisplayTempMessage("ACCEPTED WITH SIGNATURE", () =>
                {
                    accepted(_amount);
                }, _systemSettings.Values.SuccessMessageDuration);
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
        /// Cancel and error also count as a known outcome, so no later last-transaction check is
        /// required.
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
                DisplayTempMessageSub("ERROR", s, () => { }, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
        }

        private void Transaction_StatusUpdated(string status, SerialTransaction transaction)
        {
            // The terminal's status name is shown as PROCESSING.
            if (status == "TxInProgress")
            {
                status = "PROCESSING";
            }

            // Cancel is offered only for a processing status, matched without case, on a
            // cancellable transaction. Pressing it sends the cancel and replaces the prompt with
            // one that has no button.
            if (status.ToLower() == "processing" && transaction.CanCancel)
            {
                ShowPrompt(new PromptParameters { Title = status, Button1 = "Cancel", Button1CallBack = () => { transaction.SendCancel(); ShowPrompt(new PromptParameters { Title = status }); } });
            }
            else
            {
                ShowPrompt(new PromptParameters { Title = status });
            }
        }

        public override void Refund(decimal amount, Action accepted)
        {
            // The refund amount is stored for the new id. The wrapper drops the decimal because
            // the caller's callback takes none.
            RefundSerialTransaction transaction = new RefundSerialTransaction(PrintOnReceiptPrinter, TerminalPort, GetNewTransactionId(amount, 0), amount);
            this.HandleTransactionEvents(transaction);
            this.HandleAcceptDeclineTransactionEvents(transaction, a => accepted?.Invoke());
            transaction.Start();
        }

        public void Test(string port, Action success, Action<string> fail)
        {
            // Uses the given port and id 0, and never touches the persisted id or the resolved
            // flag.
            TestTransactionSerial transaction = new TestTransactionSerial(port, 0);
            transaction.Success += success;
            transaction.Fail += fail;
            transaction.Start();
        }

        public override void CheckLastTransactionResult(Action<decimal> accepted)
        {
            // Reuses the stored id instead of reserving one. The events are wired by hand, without
            // Prompt and without a Cancel button.
            CheckLastTransactionSerial transaction = new CheckLastTransactionSerial(PrintOnReceiptPrinter, TerminalPort, CurrentTransactionId);
            transaction.PrinterReadyCheck = PrinterReadyCheck;
            transaction.Print = Print;
            transaction.Accepted += () =>
            {
                DisplayTempMessage("ACCEPTED", () =>
                {
                    // Reports the persisted amount of the queried transaction, which is still
                    // available after a restart, unlike _amount.
                    accepted?.Invoke(CurrentTransactionAmount);
                }, _systemSettings.Values.SuccessMessageDuration);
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

            transaction.StatusUpdated += s =>
            {
                ShowPrompt(new PromptParameters { Title = s });
            };

            transaction.Cancelled += () =>
            {
                DisplayTempMessage("CANCELLED", null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };

            transaction.Error += s =>
            {
                DisplayTempMessage("ERROR\r\n\r\n" + s, () => { }, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };

            transaction.AcceptedWithSignature += () =>
            {
                DisplayTempMessage("ACCEPTED WITH SIGNATURE", () =>
                {
                    accepted?.Invoke(CurrentTransactionAmount);
                }, _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccesful = true;
            };
            transaction.Start();
        }

        public override bool ConfigIsValid()
        {
            // Only a non-empty port is required. The printing setting defaults to off.
            return !string.IsNullOrEmpty(TerminalPort);
        }

        public override bool HasConfigController => true;

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new VerifoneVxLinkSerialSettings(viewService, messageBox, this);
        }

        internal void ResetState()
        {
            // Setting the id to 1 makes the next reserved id 2. The resolved flag makes
            // CheckLastTransactionResultRequired false.
            this.CurrentTransactionId = 1;
            this.CurrentTransactionIdSuccesful = true;
            this.CurrentTransactionAmount = 0;
            this.CurrentTransactionCashAmount = 0;
        }
    }
}
