/*
 * Implements the terminal driver behind checkout. Each public operation builds a process object
 * with a fresh client, the shared JalreraSettings, the prompt, the system settings and the printer
 * manager, then calls Start. Purchase chooses between PurchaseAsync and Purchase by the Async
 * setting, while Refund, Settlement, SettlementEnquiry and Logon each have one path. Admin
 * functions are a fixed list built in the constructor, and the two reprint functions print receipt
 * text that was saved in JalreraSettings.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Jalrera.Processes;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Eftpos.Jalrera
{
    /// <summary>
    /// Terminal driver that turns checkout calls into process objects. Each call builds a new
    /// JalreraApiClient from the current settings, so saved changes apply to the next transaction.
    /// </summary>
    public class JalreraEftpos : EftposBase
    {
        /// <summary>
        /// Wraps the ISettings given to the constructor. The same instance goes to every process
        /// and to the configure controller, so values saved by the form are seen by later processes
        /// and by clients built from it.
        /// </summary>
        protected JalreraSettings JalreraSettings { get; }
        private readonly ISystemSettings _systemSettings;
        private readonly IPrinterManager _printerManager;
        private readonly IMessageBox _messageBox;
        private readonly IViewService _viewService;
        private readonly IEftposAdminFunction[] _adminFunctions;
        
        public JalreraEftpos(
            IEftposPrompt prompt,
            ISettings settings,
            ISystemSettings systemSettings,
            IPrinterManager printerManager,
            IMessageBox messageBox,
            IViewService viewService)
            : base(prompt)
        {
            JalreraSettings = new JalreraSettings(settings);
            _systemSettings = systemSettings;
            _printerManager = printerManager;
            _messageBox = messageBox;
            _viewService = viewService;

            // The list is built once and returned as-is by GetAdminFunctions. Logon and Settlement
            // are started here with no accepted or declined callbacks.
            _adminFunctions = new IEftposAdminFunction[]
            {
                new EftposAdminFunction("Logon", () => Logon()),
                new EftposAdminFunction("Settlement", () => Settlement(null, null)),
                new EftposAdminFunction("Settlement Enquiry", SettlementEnquiry),
                new EftposAdminFunction("Print Last Receipt", PrintLastReceipt),
                new EftposAdminFunction("Print Last Settlement Receipt", PrintLastSettlementReceipt)
            };
        }

        // If we don't want the customer receipt, then we don't need the printer for anything
        public override bool RequiresPrinter => JalreraSettings.CustomerReceipt != JalreraPrintSettings.DontPrint;

        public override bool AllowsCashOut => true;
        public override bool AllowsCashOutWithoutPurchase => true;

        public override string Name => "PaySuite";
        
        /// <summary>
        /// Requires both Async and the stored CheckLastTransactionResult flag.
        /// CheckLastTransactionResultAsync clears the flag once it has shown a final accepted or
        /// declined result, which turns this back to false.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => JalreraSettings.Async && JalreraSettings.CheckLastTransactionResult;
        public override bool HasConfigController => true;

        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            // The process reads LastTransactionId from JalreraSettings when it is constructed, and
            // polls that transaction.
            new CheckLastTransactionResultAsync(CreateApiClient(),
                JalreraSettings, EftposPrompt, _systemSettings, _printerManager, accepted).Start();
        }

        private JalreraApiClient CreateApiClient()
        {
            return new JalreraApiClient(JalreraSettings);
        }
        
        public override bool AllowsSettlement => true;

        /// <summary>
        /// Returns true whatever is stored, including an empty Host.
        /// </summary>
        public override bool ConfigIsValid()
        {
            return true;
        }

        public override IEnumerable<IEftposAdminFunction> GetAdminFunctions()
        {
            return _adminFunctions;
        }

        public override EftposConfigureController CreateConfigureController(IViewService viewService,
            IMessageBox messageBox)
        {
            return new JalreraConfigureController(JalreraSettings, viewService, messageBox);
        }

        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            // Async defaults to true in JalreraSettings, so PurchaseAsync runs unless the setting
            // was turned off. The return keeps both processes from starting.
            if (JalreraSettings.Async)
            {
                new PurchaseAsync(CreateApiClient(), JalreraSettings, EftposPrompt, _systemSettings,
                    _printerManager, amount, cash, accepted).Start();
                 
                return;
            }

            new Purchase(CreateApiClient(), JalreraSettings, EftposPrompt, _systemSettings,
                    _printerManager, amount, cash, accepted)
                .Start();
        }

        public override void Refund(decimal amount, Action accepted)
        {
            // Refund has no async variant and ignores the Async setting.
            new Refund(CreateApiClient(), JalreraSettings, EftposPrompt, _systemSettings, _printerManager, amount,
                accepted).Start();
        }

        public override void Settlement(Action accepted, Action declined)
        {
            new Processes.Settlement(CreateApiClient(), JalreraSettings, EftposPrompt, _systemSettings, _printerManager, accepted, declined).Start();
        }

        public void SettlementEnquiry()
        {
            // The picker opens on today's date. The enquiry process and its client are created
            // only inside the callback, after a date has been picked.
            _viewService.ShowDatePicker(
                DateTime.Now,
                (date) => new Processes.SettlementEnquiry(
                        CreateApiClient(), JalreraSettings, EftposPrompt, _systemSettings, 
                        _printerManager, date)
                    .Start(), true);
        }

        /// <summary>
        /// Both callbacks default to null, which is how the admin function starts it.
        /// </summary>
        private void Logon(Action accepted = null, Action declined = null)
        {
            new Logon(CreateApiClient(), EftposPrompt, _systemSettings, accepted, declined).Start();
        }

        private async Task PrintLastReceipt()
        {
            // Passes the saved receipt type so PrintReceipt can tell how to print the text; the
            // settlement reprint passes null instead.
            await PrintReceiptAsync(JalreraSettings.LastCustomerReceipt, JalreraSettings.LastCustomerReceiptType, "There is no receipt history.");
        }

        private async Task PrintLastSettlementReceipt()
        {
            await PrintReceiptAsync(JalreraSettings.LastSettlementReceipt, null, "There is no settlement receipt history.");
        }

        /// <summary>
        /// Checks run in order: missing receipt text first, then a missing receipt printer. Either
        /// one shows an error and returns without printing. For example, with no saved receipt the
        /// history message appears even when no printer is set up.
        /// </summary>
        private async Task PrintReceiptAsync(string receiptText, string receiptType, string noReceiptMessage)
        {
            if (string.IsNullOrEmpty(receiptText))
            {
                await _messageBox.ShowMessage("Error", noReceiptMessage);
                return;
            }

            if (_printerManager.GetPrinterOrNone(TargetPrinter.Receipt) == null)
            {
                await _messageBox.ShowMessage("Error", "There is no receipt printer set up.");
                return;
            }

            Processes.PrintProcessBase.PrintReceipt(_printerManager, receiptText, receiptType);
        }
    }
}
