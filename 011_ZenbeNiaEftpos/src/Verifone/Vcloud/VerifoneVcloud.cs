/*
 * Exposes the Verifone VCloud terminal to the POS through EftposBase. The constructor wraps the
 * app settings in VCloudSettings and builds one VCloudApiClient from them. Each purchase, refund
 * and last-transaction check then creates a new process object that shares both, and starts it at
 * once. Receipts from those processes come back through PrintReceipt.
 */
using System;
using ZenbeNia.Eftpos.Verifone.Vcloud.Payments;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;

namespace ZenbeNia.Eftpos.Verifone.Vcloud
{
    internal class VerifoneVcloud : EftposBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly IPrinterManager _printerManager;

        public VerifoneVcloud(IEftposPrompt prompt, ISettings settings, ISystemSettings systemSettings, ISyncService syncService, IUserSession userSession, IPrinterManager printerManager)
           : base(prompt)
        {
            _systemSettings = systemSettings;
            _printerManager = printerManager;
            Settings = new VCloudSettings(settings);
            ApiClient = new VCloudApiClient(Settings, systemSettings, syncService, userSession);
        }

        /// <summary>
        /// A receipt printer is required only when receipts are set to print on it.
        /// </summary>
        public override bool RequiresPrinter => Settings.PrintOnReceiptPrinter;

        public VCloudSettings Settings { get; }

        public VCloudApiClient ApiClient { get; }

        /// <summary>
        /// Never assigned, so it stays null; each purchase uses its own
        /// VCloudPurchase instance.
        /// </summary>
        public VCloudPurchase Payment { get; }

        public override bool AllowsCashOut => false;

        public override bool AllowsCashOutWithoutPurchase => false;

        public override string Name => "Verifone VCloud";

        /// <summary>
        /// Mirrors the flag that a purchase sets before sending and that the result handlers clear.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => Settings.CheckLastTransactionResultRequired;

        public override bool HasConfigController => true;

        /// <summary>
        /// Configuration counts as valid once the settings report the terminal as paired.
        /// </summary>
        public override bool ConfigIsValid()
        {
            return Settings.IsPaired;
        }

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new VCloudConfigureController(this, Settings, viewService, messageBox);
        }
        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            // PrintReceipt is passed as the print callback, so the print-on-receipt-printer
            // setting is read when the receipt arrives, not when the purchase starts.
            var payment = new VCloudPurchase(Settings, ApiClient, EftposPrompt, _systemSettings, amount, cash, accepted, PrintReceipt);
            payment.Start();
        }

        private void PrintReceipt(string receipt)
        {
            if (!Settings.PrintOnReceiptPrinter)
            {
                return;
            }

            var printer = _printerManager.GetPrinterSafe(TargetPrinter.Receipt);
            // Printing is skipped without error when no receipt printer is returned or it cannot
            // print text.
            if (printer?.Item1 == null || !printer.Item1.CanPrintText)
            {
                return;
            }

            printer.Item1.PrintText(TargetPrinter.Receipt, receipt);
        }

        public override void Refund(decimal amount, Action accepted)
        {
            // The refund process reports an EftposAmount, which is dropped here because the
            // caller's callback takes no arguments.
            var payment = new VCloudRefund(Settings, ApiClient, EftposPrompt, _systemSettings, amount, _ => accepted(), PrintReceipt);
            payment.Start();
        }

        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            // When no purchase request has been stored, Start returns at once and accepted is
            // never called.
            var payment = new VCloudCheckLastTransactionResult(EftposPrompt, _systemSettings, Settings, ApiClient, accepted, PrintReceipt);
            payment.Start();
        }
    }
}
