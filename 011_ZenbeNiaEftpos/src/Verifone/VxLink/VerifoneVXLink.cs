/*
 * Connects the point-of-sale EFTPOS contract to a Verifone VXLink terminal. Each operation
 * (purchase, refund, logon, settlement, last-transaction check) builds a transaction object from
 * the stored terminal address, port and receipt-printer choice, wires its events to on-screen
 * prompts, then starts it. The current transaction id, its amounts and a success flag are kept in
 * the settings store, not in fields. Issuing an id clears the flag, and each outcome handler
 * (accepted, declined, busy, cancelled, error) sets it again, so an unfinished transaction shows
 * up through CheckLastTransactionResultRequired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Verifone.VXLink.Transactions;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Eftpos.Verifone.VXLink
{
    /// <summary>
    /// Every stored value below is read from and written to the settings store on each property
    /// access, so two instances sharing that store see the same transaction state.
    /// </summary>
    public class VerifoneVXLink : EftposBase
    {
        private const string AddressSettingsKey = "EftposService_Address";
        private const string PortSettingsKey = "EftposService_Port";
        private const string PrintOnReceiptPrinterSettingsKey = "EftposService_PrintOnReceiptPrinter";
        private const string ManualReceiptPrintingSettingsKey = "EftposService_ManualReceiptPrinting";
        /// <summary>
        /// Holds the most recent receipt text written by Print, which the "Print Last Receipt"
        /// admin function reprints.
        /// </summary>
        private const string LastReceiptSettingsKey = "EftposService_LastReceipt";

        private readonly ISystemSettings _systemSettings;
        private readonly ISettings _settings;
        private readonly IPrinterManager _printerManager;
        private readonly ISyncService _syncService;
        public override string Name => "Verifone VXLink";
        public override bool AllowsCashOut => true;
        public override bool AllowsCashOutWithoutPurchase => true;
        /// <summary>
        /// True while the id issued by GetNewTransactionId has not yet reached any outcome handler.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => !CurrentTransactionIdSuccessful;
        /// <summary>
        /// A printer is only needed when receipts are sent to the receipt printer rather than left
        /// to the terminal.
        /// </summary>
        public override bool RequiresPrinter => PrintOnReceiptPrinter;
        public override bool AllowsSettlement => true;
        
        public VerifoneVXLink(ISystemSettings systemSettings, ISettings settings, IEftposPrompt prompt, IPrinterManager printerManager, ISyncService syncService) : base(prompt)
        {
            _systemSettings = systemSettings;
            _settings = settings;
            _printerManager = printerManager;
            _syncService = syncService;
        }

        public override void Settlement(Action accepted, Action declined)
        {
            SettlementCutover(accepted, declined);
        }
        /// <summary>
        /// The receipt is saved before any other check, so reprinting works even when printing is
        /// manual or no printer is available. Returns true without printing under manual printing,
        /// and false when no receipt printer can print text.
        /// </summary>
        private bool Print(string receipt)
        {
            LastReceipt = receipt;
            if(ManualReceiptPrinting) return true;
            var printer = _printerManager.GetPrinter(TargetPrinter.Receipt);
            if (printer == null || !printer.CanPrintText) return false;
            printer.PrintText(TargetPrinter.Receipt, receipt);
            return true;
        }

        /// <summary>
        /// Uses the same availability test as Print, and is handed to transactions so they can
        /// check the printer before they need it.
        /// </summary>
        private bool PrinterReadyCheck()
        {
            var printer = _printerManager.GetPrinter(TargetPrinter.Receipt);
            return printer != null && printer.CanPrintText;
        }

        /// <summary>
        /// Incremented before every transaction that GetNewTransactionId issues; ResetState sets it
        /// back to 1.
        /// </summary>
        public int CurrentTransactionId
        { 
            get => _settings.GetInt("VX_CurrentTransactionId");
            set => _settings.Save("VX_CurrentTransactionId", value);
        }

        public bool CurrentTransactionIdSuccessful
        {
            // Defaults to true, so a store with no saved flag does not report a pending
            // last-transaction check.
            get => _settings.GetBool("VX_CurrentTransactionIdSuccessful", true);
            set => _settings.Save("VX_CurrentTransactionIdSuccessful", value);
        }
        
        public decimal CurrentTransactionAmount
        {
            get => _settings.GetDecimal("VX_CurrentTransactionAmount");
            set => _settings.Save("VX_CurrentTransactionAmount", value);
        }
        
        public decimal CurrentTransactionCashAmount
        {
            get => _settings.GetDecimal("VX_CurrentTransactionCashAmount");
            set => _settings.Save("VX_CurrentTransactionCashAmount", value);
        }

        public string TerminalAddress
        {
            get => _settings.GetString(AddressSettingsKey);
            set => _settings.Save(AddressSettingsKey, value);
        }

        public int TerminalPort
        {
            // Falls back to port 20001 when no port has been saved.
            get => _settings.GetInt(PortSettingsKey, 20001);
            set => _settings.Save(PortSettingsKey, value);
        }

        public bool PrintOnReceiptPrinter
        {
            get => _settings.GetBool(PrintOnReceiptPrinterSettingsKey);
            set => _settings.Save(PrintOnReceiptPrinterSettingsKey, value);
        }

        public bool ManualReceiptPrinting
        {
            get => _settings.GetBool(ManualReceiptPrintingSettingsKey);
            set => _settings.Save(ManualReceiptPrintingSettingsKey, value);
        }

        public string LastReceipt
        {
            get => _settings.GetString(LastReceiptSettingsKey);
            set => _settings.Save(LastReceiptSettingsKey, value);
        }

        /// <summary>
        /// The reprint entry is only offered when receipts go to the receipt printer. The
        /// settlement entry is wrapped in a lambda because SettlementCutover takes optional
        /// parameters and so cannot be passed directly as a parameterless delegate.
        /// </summary>
        public override IEnumerable<IEftposAdminFunction> GetAdminFunctions()
        {
            var functions = new List<IEftposAdminFunction>();
            if(PrintOnReceiptPrinter) functions.Add(new EftposAdminFunction("Print Last Receipt", PrintLastReceipt));
            functions.AddRange(new IEftposAdminFunction[]
            {
                new EftposAdminFunction("Logon", Logon), new EftposAdminFunction("Settlement Cutover", () => SettlementCutover())
            });
            return functions;
        }

        /// <summary>
        /// Unlike Print, this ignores ManualReceiptPrinting and reports a missing receipt or
        /// printer with a short temporary message instead of returning a result.
        /// </summary>
        private void PrintLastReceipt()
        {
            if (string.IsNullOrEmpty(LastReceipt))
            {
                DisplayTempMessage("No receipt to print", () => { }, 3);
                return;
            }
            var printer = _printerManager.GetPrinter(TargetPrinter.Receipt);
            if (printer == null || !printer.CanPrintText)
            {
                DisplayTempMessage("No printer configured", () => { }, 3);
                return;
            }
            printer.PrintText(TargetPrinter.Receipt, LastReceipt);
        }

        /// <summary>
        /// Logon takes an id with zero stored amounts, and its accepted callback does nothing
        /// because no payment is involved.
        /// </summary>
        private void Logon()
        {
            var transaction = new Verifone.Transactions.LogonTransaction(PrintOnReceiptPrinter, TerminalAddress, TerminalPort, GetNewTransactionId());
            HandleTransactionEvents(transaction);
            HandleAcceptDeclineTransactionEvents(transaction, amount => { });
            transaction.Start();
        }
        
        /// <summary>
        /// Called with no callbacks from the admin menu. The accepted adapter drops the amount
        /// because settlement callers take a plain Action.
        /// </summary>
        private void SettlementCutover(Action accepted = null, Action declined = null)
        {
            var transaction = new Verifone.Transactions.SettlementCutoverTransaction(PrintOnReceiptPrinter, TerminalAddress, TerminalPort, GetNewTransactionId());
            HandleTransactionEvents(transaction);
            HandleAcceptDeclineTransactionEvents(transaction, amount => accepted?.Invoke(), declined);
            transaction.Start();
        }

        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            // Rejects the request when the amount, the cash or their sum reaches 100000. For
            // example, 90000 purchase plus 10000 cash totals 100000 and is refused. No transaction
            // id is used up, because the return happens before GetNewTransactionId.
            if (amount >= 100000 || cash >= 100000 || (amount + cash) >= 100000)
            {
                DisplayTempMessage(PromptParameters.Error("TRANSACTION TOO LARGE (OVER $100,000)"), () => { },
                    _systemSettings.Values.FailedMessageDuration);
                return;   
            }

            // The purchase, cash and total are each converted with DecimalToAmount. SupportExtras
            // is read once, when the transaction is built.
            var newTransaction = new PurchaseTransaction(PrintOnReceiptPrinter, TerminalAddress, TerminalPort, GetNewTransactionId(amount, cash), amount.DecimalToAmount(), cash.DecimalToAmount(), (amount + cash).DecimalToAmount(), SupportExtras);
            HandleTransactionEvents(newTransaction);
            HandleAcceptDeclineTransactionEvents(newTransaction, accepted);
            newTransaction.Start();
        }

        /// <summary>
        /// Queries the sync service on every read; true when at least one food product exists.
        /// </summary>
        private bool SupportExtras => _syncService.GetAllProducts(ProductType.Food).Any();

        /// <summary>
        /// The id is bumped and the flag cleared before the transaction starts, so an interruption
        /// leaves a check pending. Purchase and cash are stored separately so
        /// CheckLastTransactionResult can rebuild the expected total; for example, 20 plus 5 cash
        /// is checked as 25.
        /// </summary>
        private int GetNewTransactionId(decimal amount, decimal cash)
        {
            CurrentTransactionId++;
            CurrentTransactionIdSuccessful = false;
            CurrentTransactionAmount = amount;
            CurrentTransactionCashAmount = cash;
            return CurrentTransactionId;
        }

        /// <summary>
        /// For transactions that carry no payment, the stored amounts are zeroed, so a later check
        /// expects a total of 0.
        /// </summary>
        private int GetNewTransactionId()
        {
            CurrentTransactionId++;
            CurrentTransactionIdSuccessful = false;
            CurrentTransactionAmount = 0M;
            CurrentTransactionCashAmount = 0M;
            return CurrentTransactionId;
        }

        /// <summary>
        /// PrinterReadyCheck and Print are assigned, replacing any earlier value, while Prompt is
        /// added as a handler. The caller's accepted callback is passed both inside the prompt
        /// parameters and to DisplayTempMessage.
        /// </summary>
        private void HandleAcceptDeclineTransactionEvents(AcceptDeclineTransaction transaction, Action<EftposAmount> accepted,
            Action declined = null)
        {
            transaction.PrinterReadyCheck = PrinterReadyCheck;
            transaction.Print = Print;
            transaction.Prompt += ShowPrompt;
            transaction.Accepted += amount =>
            {
                DisplayTempMessage(PromptParameters.Accepted(amount.Total, HidePrompt, () => accepted(amount)),
                    () => accepted(amount), _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            transaction.AcceptedWithSignature += amount =>
            {
                DisplayTempMessage(PromptParameters.Accepted("ACCEPTED WITH SIGNATURE", amount.Total, HidePrompt, () => accepted(amount)),
                    () => accepted(amount), _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            // Declined supplies no amount, so the message reads the total from the transaction
            // itself.
            transaction.Declined += () =>
            {
                DisplayTempMessage(PromptParameters.Declined(transaction.Total.AmountToDecimal(), HidePrompt, () => declined?.Invoke()),
                    () => declined?.Invoke(), _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            // A busy terminal shows an error and calls neither the accepted nor the declined
            // callback.
            transaction.Busy += () =>
            {
                DisplayTempMessage(PromptParameters.Error("TERMINAL BUSY", HidePrompt), null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
        }

        /// <summary>
        /// Attaches the handlers every transaction type shares. None of them call the caller's
        /// accepted or declined callbacks; they only show a message and mark the transaction
        /// finished.
        /// </summary>
        private void HandleTransactionEvents(Transaction transaction)
        {
            transaction.StatusUpdated += (s) => Transaction_StatusUpdated(s, transaction);
            transaction.Cancelled += () =>
            {
                DisplayTempMessage(PromptParameters.Declined("CANCELLED", transaction.Total.AmountToDecimal(), HidePrompt, () => { }), null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            transaction.Error += s =>
            {
                DisplayTempMessage(PromptParameters.Error("ERROR", HidePrompt), () => { },
                    _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
        }

        /// <summary>
        /// "TxInProgress" is renamed to PROCESSING, and the comparison lowercases the status, so
        /// "Processing" from the terminal also matches. A processing status on a cancellable
        /// transaction gets a Cancel button. Pressing it sends the cancel and redraws the same
        /// prompt without the button, so it cannot be pressed again.
        /// </summary>
        private void Transaction_StatusUpdated(string status, Transaction transaction)
        {
            if (status == "TxInProgress") status = "PROCESSING";

            if (status.ToLower() == "processing" && transaction.CanCancel)
            {
                ShowPrompt(new PromptParameters
                {
                    Icon = ButtonIcon.Spinner,
                    Title = status,
                    SubTitle = transaction.Total == null ? string.Empty : transaction.Total.Value.AmountToDecimal().Format(),
                    Button1 = "Cancel",
                    Button1CallBack = () =>
                    {
                        transaction.SendCancel();
                        ShowPrompt(new PromptParameters
                        {
                            Title = status,
                            SubTitle = transaction.Total == null ? string.Empty : transaction.Total.Value.AmountToDecimal().Format(),
                            Icon = ButtonIcon.Spinner
                        });
                    },
                });
                return;
            }

            // Other statuses get a plain spinner. The amount is shown only for a processing status
            // on a transaction that cannot be cancelled, and only when a total exists.
            ShowPrompt(new PromptParameters
            {
                Title = status,
                Icon = ButtonIcon.Spinner,
                SubTitle = transaction.Total == null || status.ToLower() != "processing" ? string.Empty : transaction.Total.Value.AmountToDecimal().Format()
            });
        }

        /// <summary>
        /// Refunds store the amount with zero cash, and the caller's callback is called without the
        /// amount.
        /// </summary>
        public override void Refund(decimal amount, Action accepted)
        {
            var newTransaction = new RefundTransaction(PrintOnReceiptPrinter, TerminalAddress, TerminalPort, GetNewTransactionId(amount, 0M), amount.DecimalToAmount());
            HandleTransactionEvents(newTransaction);
            HandleAcceptDeclineTransactionEvents(newTransaction, eftposAmount => accepted?.Invoke());
            newTransaction.Start();
        }

        /// <summary>
        /// Uses the given ip and port instead of the stored ones, with id 0. It issues no new id
        /// and leaves the stored transaction state and prompts untouched, so it can test settings
        /// before they are saved.
        /// </summary>
        public void Test(string ip, int port, Action success, Action<string> fail)
        {
            var newTransaction = new TestTransaction(ip, port, 0);
            newTransaction.Success += success;
            newTransaction.Fail += fail;
            newTransaction.Start();
        }

        /// <summary>
        /// Queries the terminal with the stored id and stored amount plus cash rather than issuing
        /// a new id, so the check refers to the interrupted transaction. Its handlers are wired
        /// here instead of through the shared helpers: cancellation is shown as "TERMINAL BUSY",
        /// and errors show the terminal's text for a fixed duration of 10.
        /// </summary>
        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            var newTransaction = new CheckLastTransaction(PrintOnReceiptPrinter, TerminalAddress, TerminalPort,
                CurrentTransactionId, (CurrentTransactionAmount + CurrentTransactionCashAmount).DecimalToAmount(),SupportExtras)
                {
                    PrinterReadyCheck = PrinterReadyCheck,
                    Print = Print
                };
            newTransaction.Accepted += amount =>
            {
                DisplayTempMessage(PromptParameters.Accepted(amount.Total), () => accepted?.Invoke(amount),
                    _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            newTransaction.Declined += () =>
            {
                DisplayTempMessage(PromptParameters.Declined(), null, _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            newTransaction.Busy += () =>
            {
                DisplayTempMessage(PromptParameters.Error("TERMINAL BUSY", HidePrompt), null,
                    _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            newTransaction.StatusUpdated += s => ShowPrompt(new PromptParameters { Title = s });
            newTransaction.Cancelled += () =>
            {
                DisplayTempMessage(PromptParameters.Error("TERMINAL BUSY", HidePrompt), null,
                    _systemSettings.Values.FailedMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            newTransaction.Error += s =>
            {
                DisplayTempMessage("ERROR" + "\r\n" + "\r\n" + s, () => { }, 10);
                CurrentTransactionIdSuccessful = true;
            };
            newTransaction.AcceptedWithSignature += amount => 
            {
                DisplayTempMessage("ACCEPTED WITH SIGNATURE", () => accepted?.Invoke(amount),
                    _systemSettings.Values.SuccessMessageDuration);
                CurrentTransactionIdSuccessful = true;
            };
            newTransaction.Start();
        }

        /// <summary>
        /// Only the address must be set, since the port has a default.
        /// </summary>
        public override bool ConfigIsValid()
        {
            return !string.IsNullOrEmpty(TerminalAddress);
        }

        public override bool HasConfigController => true;

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new VxLink.VerifoneVxLinkSettings(viewService, messageBox, this);
        }

        /// <summary>
        /// Sets the id back to 1 and the flag to true, which clears any pending last-transaction
        /// check.
        /// </summary>
        internal void ResetState()
        {
            CurrentTransactionId = 1;
            CurrentTransactionIdSuccessful = true;
            CurrentTransactionAmount = 0;
            CurrentTransactionCashAmount = 0;
        }
    }
}
