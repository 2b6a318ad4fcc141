/*
 * Exposes Spice as the EFTPOS provider to the rest of the app. Each purchase, refund or
 * last-result check creates a new payment object and starts it. Each one receives the prompt,
 * printer manager, message box and the single shared SpiceSettings instance. That shared settings
 * object carries state between operations, notably the recovery flag a purchase sets and
 * SpiceCheckLastResult clears. CheckLastTransactionResultRequired reports that flag to callers.
 * The provider requires a printer, allows cash out even without a purchase, does not allow a
 * surcharge, and offers one admin function that reprints the last stored customer or merchant
 * receipt.
 */
using ZenbeNia.Eftpos.Spice.Payments;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenbeNia.Eftpos.Spice
{
    public class SpiceEftpos : EftposBase
    {
        #region Fields

        private readonly ISystemSettings _systemSettings;
        private readonly IPrinterManager _printerManager;
        private readonly IMessageBox _messageBox;
        private readonly List<IEftposAdminFunction> _adminFunctions;


        #endregion

        public SpiceEftpos(
            IEftposPrompt prompt,
            ISettings settings,
            ISystemSettings systemSettings,
            IPrinterManager printerManager,
            IMessageBox messageBox)
            : base(prompt)
        {
            // One SpiceSettings wraps the app settings and is shared by every payment object and
            // the configure controller created here.
            Settings = new SpiceSettings(settings);
            _systemSettings = systemSettings;
            _printerManager = printerManager;
            _messageBox = messageBox;

            _adminFunctions = new List<IEftposAdminFunction>
            {
                new EftposAdminFunction("Print Last Receipt", PrintLastReceipt),
            };
        }

        #region Properties

        private SpiceSettings Settings { get; }

        #endregion

        #region IEftpos Implementation

        public override bool RequiresPrinter => true;


        public override bool AllowsCashOut => true;


        public override bool AllowsCashOutWithoutPurchase => true;


        public override bool AllowsSurcharge => false;


        public override string Name => "Spice";


        /// <summary>
        /// Reads the persisted flag, so it is still true after a restart if a purchase never
        /// reached an outcome.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => Settings.CheckLastTransactionResultRequired;

        public override bool HasConfigController => true;

        /// <summary>
        /// Queries the purchase stored under LastRefId and reports the amount through accepted if
        /// it succeeded or if the operator accepts it manually.
        /// </summary>
        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            new SpiceCheckLastResult(
                EftposPrompt,
                _systemSettings,
                _printerManager,
                _messageBox,
                Settings,
                accepted).Start();
        }

        public override bool ConfigIsValid()
        {
            return true;
        }

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new SpiceConfigureController(viewService, messageBox, _systemSettings, Settings);
        }

        /// <summary>
        /// The amount and cash are passed unchanged; SpicePurchase converts them for the request.
        /// </summary>
        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            new SpicePurchase(
                EftposPrompt,
                _systemSettings,
                _printerManager,
                _messageBox,
                Settings,
                amount,
                cash,
                accepted).Start();
        }

        public override void Refund(decimal amount, Action accepted)
        {
            new SpiceRefund(
                EftposPrompt,
                _systemSettings,
                _printerManager,
                _messageBox,
                Settings,
                amount,
                accepted).Start();
        }

        private void SettlementInquiry()
        {
            new SpiceSettlementEnquiry(
                EftposPrompt,
                _systemSettings,
                _printerManager,
                _messageBox,
                Settings).Start();
        }

        private void Settlement()
        {
            new SpiceSettlement(
                EftposPrompt,
                _systemSettings,
                _printerManager,
                _messageBox,
                Settings).Start();
        }

        public override IEnumerable<IEftposAdminFunction> GetAdminFunctions()
        {
            return _adminFunctions;
        }

        private async Task PrintLastReceipt()
        {
            // GetPrinterSafe returns a tuple, and Item1 is the printer; the CanPrintText != true
            // test is true both when no printer is returned and when it cannot print text.
            var printer = _printerManager.GetPrinterSafe(TargetPrinter.Receipt)?.Item1;
            if (printer?.CanPrintText != true)
            {
                await _messageBox.ShowMessage("Error", "No text printer configured.");
            }

            // Since Spice doesnt implement an explicit last transaction, the best we can do is print last receipt
            var selection = await _messageBox.ShowQuestion3(
                "Print Last Receipt",
                "Select receipt type:",
                "Cancel",
                "Customer",
                "Merchant");

            if (selection == MessageBoxButton.Button1)
            {
                PrintLastReceipt(Settings.LastCustomerReceipt);
            }
            else if (selection == MessageBoxButton.Button2)
            {
                PrintLastReceipt(Settings.LastMerchantReceipt);
            }
        }

        /// <summary>
        /// Prints text saved earlier by PrintReceipt; an empty value means nothing was stored, and
        /// any print exception is shown instead of thrown.
        /// </summary>
        private void PrintLastReceipt(string receiptText)
        {
            if (string.IsNullOrEmpty(receiptText))
            {
                _messageBox.ShowMessage("Error", "No last receipt found.");
                return;
            }

            try
            {
                var (printer, _) = _printerManager.GetPrinterSafe(TargetPrinter.Receipt);
                printer.PrintText(TargetPrinter.Receipt, receiptText);
            }
            catch (Exception ex)
            {
                _messageBox.ShowMessage("Print Error", ex.Message);
            }
        }
        #endregion
    }
}
