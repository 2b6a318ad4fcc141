/*
 * Connects the point of sale's card payment calls to a Linkly MPOS terminal through
 * LinklyMposApiClient. Each operation (purchase, refund, status check, settlement, logon, reprint)
 * builds a fresh client from the shared LinklyMposSettings and starts one process object that
 * makes the terminal call and drives the prompt. The settings object is the only state these
 * operations share. A purchase stores a new transaction id and a false success flag before it
 * starts, and its completion handler sets the flag back. If a purchase is interrupted,
 * CheckLastTransactionResultRequired stays true and CheckLastTransactionResult later asks the
 * terminal about that same id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Eftpos.Linkly.Mpos.Payments;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Eftpos.Linkly.Mpos
{
    public class LinklyMposEftpos : EftposBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly IPrinterManager _printerManager;
        /// <summary>
        /// Built once in the constructor, so the admin menu returns the same three entries on every
        /// call; the settlement entry passes empty callbacks since nothing in the menu reacts to
        /// its outcome.
        /// </summary>
        private readonly EftposAdminFunction[] _adminFunctions;
        private readonly LinklyMposSettings _linklySettings;

        public LinklyMposEftpos(IEftposPrompt prompt, ISettings settings, ISystemSettings systemSettings, IPrinterManager printerManager)
            : base(prompt)
        {
            _linklySettings = new LinklyMposSettings(settings);
            _systemSettings = systemSettings;
            _printerManager = printerManager;
            _adminFunctions = new[]
            {
                new EftposAdminFunction("Logon", Logon),
                new EftposAdminFunction("Reprint Last Receipt", ReprintLastReceipt),
                new EftposAdminFunction("Settlement", () => Settlement(() => { }, () => { })),
            };
        }

        /// <summary>
        /// The host asks for a printer only when terminal receipts are to be printed locally by
        /// HandlePrintResult.
        /// </summary>
        public override bool RequiresPrinter => _linklySettings.PrintOnReceiptPrinter;

        public override bool AllowsCashOut => true;
        public override bool AllowsCashOutWithoutPurchase => false;
        public override string Name => "Linkly MPOS";

        /// <summary>
        /// True only after a purchase has started and its Completed handler has not yet run,
        /// because Purchase clears the stored flag first.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => !_linklySettings.LastTransactionSuccess;

        public override bool HasConfigController => true;

        public override bool ConfigIsValid()
        {
            return true;
        }

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new LinklyMposConfigureController(_linklySettings, viewService, messageBox);
        }

        public override IEnumerable<IEftposAdminFunction> GetAdminFunctions()
        {
            return _adminFunctions;
        }

        public override bool AllowsSettlement => true;
        /// <summary>
        /// The callbacks pass straight to the process, which invokes accepted or declined from its
        /// result prompt.
        /// </summary>
        public override void Settlement(Action accepted, Action declined)
        {
            var client = new LinklyMposApiClient(_linklySettings);
            new Processes.Settlement(EftposPrompt, _printerManager, _linklySettings, client, accepted, declined).Start();
        }

        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            // The new id doubles as the session id sent with the purchase and is the id
            // CheckLastTransactionResult queries later; the flag is cleared before the request so
            // that an interrupted purchase can be followed up.
            _linklySettings.LastTransactionId = Guid.NewGuid().ToString();
            _linklySettings.LastTransactionSuccess = false;
            var apiClient = new LinklyMposApiClient(_linklySettings);
            var process = new Purchase(apiClient, EftposPrompt, _systemSettings, _printerManager, _linklySettings, amount,
                cash, _linklySettings.LastTransactionId, (a, r) => accepted?.Invoke(new EftposAmount(a, r)));
            // Setting the stored flag back to true clears CheckLastTransactionResultRequired.
            process.Completed += (s, e) => { _linklySettings.LastTransactionSuccess = true; };
            process.Start();
        }

        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            var apiClient = new LinklyMposApiClient(_linklySettings);
            // Reuses the stored id, so only the purchase most recently started here can be looked
            // up.
            var process = new CheckStatus(apiClient, EftposPrompt, _systemSettings, _linklySettings.LastTransactionId,
                (a, r) => accepted?.Invoke(new EftposAmount(a, r)));
            // Once the status check completes, the recovery flag is cleared so the check is not
            // requested again.
            process.Completed += (s, e) => { _linklySettings.LastTransactionSuccess = true; };
            process.Start();
        }

        private void ReprintLastReceipt()
        {
            var apiClient = new LinklyMposApiClient(_linklySettings);
            new Processes.ReprintLastReceipt(EftposPrompt, _printerManager, _linklySettings, apiClient).Start();
        }

        private void Logon()
        {
            var apiClient = new LinklyMposApiClient(_linklySettings);
            new Processes.Logon(EftposPrompt, _printerManager, _linklySettings, apiClient).Start();
        }

        public override void Refund(decimal amount, Action accepted)
        {
            // The refund points at the first card payment of the current sale; a sale with none
            // sends no reference.
            var saleManager = IoC.Resolve<ISaleManager>();
            // Payments may be null, which also yields a null reference; only the first Eftpos
            // payment is used even when the sale has several.
            var reference = saleManager.Sale.Payments?.FirstOrDefault(p => p.Type == PaymentType.Eftpos)?.Reference;
            var api = new LinklyMposApiClient(_linklySettings);
            // The refund gets no settings or printer, so its receipt is not printed locally, and
            // it uses its own session id without touching LastTransactionId.
            new Refund(EftposPrompt, _systemSettings, api, amount, reference, accepted).Start();
        }
    }
}
