/*
 * Plugs Linkly Cloud into the app's EFTPOS abstraction. It reports the capabilities the POS
 * checks, such as cash-out, MOTO and needing no printer, and exposes a configuration screen and
 * one admin function. Each payment operation becomes a process object. Every operation builds a
 * new API client from the current settings and starts a process that shares one
 * LinklyCloudSettings instance, so the token, last transaction id and success flag carry across
 * operations. Configuration counts as valid once a pairing secret is stored.
 */
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using System;
using System.Linq;
using ZenbeNia.Eftpos.Linkly.Cloud.Processes;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Eftpos.Linkly.Cloud
{
    internal class LinklyCloudEftpos : EftposBase
    {
        private readonly LinklyCloudSettings _linklyCloudSettings;
        private readonly ISystemSettings _systemSettings;
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly IMessageBox _messageBox;
        private readonly EftposAdminFunction[] _adminFunctions;

        public override bool RequiresPrinter => false;

        public override bool AllowsCashOut => true;

        public override bool AllowsCashOutWithoutPurchase => true;
        public override string Name => "Linkly Cloud";

        /// <summary>
        /// True while the stored last-transaction flag is false. CheckStatusTransaction sets it
        /// back to true on success or on a 404.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => !_linklyCloudSettings.LastTransactionSuccess;

        public override bool HasConfigController => true;

        public override bool AllowsMoto => true;
        
        public override System.Collections.Generic.IEnumerable<IEftposAdminFunction> GetAdminFunctions()
        {
            return _adminFunctions;
        }

        public LinklyCloudEftpos(
            IEftposPrompt eftposPrompt,
            ISettings settings,
            ISystemSettings systemSettings,
            ISaleManager saleManager,
            IUserSession userSession,
            IMessageBox messageBox)
            : base(eftposPrompt)
        {
            // This single settings wrapper goes to the config screen and to every process, so all
            // of them read and write the same keys.
            _linklyCloudSettings = new LinklyCloudSettings(settings);
            _systemSettings = systemSettings;
            _saleManager = saleManager;
            _userSession = userSession;
            _messageBox = messageBox;
            // Reprint Receipt is the only admin function.
            _adminFunctions = new[]
            {
                new EftposAdminFunction("Reprint Receipt", ReprintReceipt), 
            };
        }

        public override bool ConfigIsValid()
        {
            return !string.IsNullOrEmpty(_linklyCloudSettings.Secret);
        }

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new LinklyCloudConfigureController(viewService, messageBox, _linklyCloudSettings);
        }

        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            // The wrapper lets callers pass a null accepted callback.
            var pt = new PurchaseTransaction(EftposPrompt, _systemSettings, _saleManager, _userSession, _linklyCloudSettings, CreateApiClient(), amount, cash, a =>
            {
                accepted?.Invoke(a);
            });
            pt.Start();
        }
        
        public override void Moto(decimal amount, string cardNumber, string cardExpiry, Action<EftposAmount> accepted)
        {
            var mt = new MotoTransaction(EftposPrompt, _systemSettings, _saleManager, _userSession, _linklyCloudSettings, CreateApiClient(), amount, a =>
            {
                accepted?.Invoke(a);
            }, cardNumber, cardExpiry);
            mt.Start();
        }

        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            // Passes accepted straight through. CheckStatusTransaction invokes it at most once,
            // and only for a successful transaction.
            var ct = new CheckStatusTransaction(EftposPrompt, _systemSettings, _linklyCloudSettings, CreateApiClient(), accepted);
            ct.Start();
        }

        public override void Refund(decimal amount, Action accepted)
        {
            // The refund uses the reference of the sale's first card payment only.
            var reference = IoC.Resolve<ISaleManager>().Sale.Payments?.FirstOrDefault(p => p.Type == PaymentType.Eftpos)?.Reference;
            if (string.IsNullOrEmpty(reference))
            {
                // Thrown before any process or client is created.
                throw new Exception("No EFTPOS reference found");
            }

            var rt = new RefundTransaction(EftposPrompt, _systemSettings, _saleManager, _userSession, _linklyCloudSettings, CreateApiClient(), reference, amount, accepted);
            rt.Start();
        }
        
        private void ReprintReceipt()
        {
            var rt = new ReprintReceiptTransaction(
                EftposPrompt,
                _systemSettings,
                _linklyCloudSettings,
                CreateApiClient());
            
            rt.Start();
        }
        
        /// <summary>
        /// A new client per operation means a changed sandbox flag or address override applies to
        /// the next operation.
        /// </summary>
        private LinklyCloudApiClient CreateApiClient()
        {
            return new LinklyCloudApiClient(_linklyCloudSettings.Sandbox ? LinklyEnvironment.Sandbox : LinklyEnvironment.Production, _linklyCloudSettings.UrlBase, _linklyCloudSettings.AuthUrl);
        }
    }
}
