/*
 * Adapts SmartConnect to the EFTPOS interface. Each operation (purchase, refund, logon, settlement
 * cutover and inquiry, reprint, and the last-result check) creates a new process object that
 * shares the prompt, system settings, API client and settings, then starts it. The settings
 * wrapper and API client are created once in the constructor and exposed, so the configuration
 * controller pairs through the same client. The admin menu is built once and returned unchanged.
 * The configuration counts as valid only when the stored paired flag is set.
 */
using System;
using System.Collections.Generic;

using ZenbeNia.Eftpos.SmartConnect.Processes;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect
{
    internal class SmartConnectEftpos : EftposBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly EftposAdminFunction[] _adminMenu;

        public SmartConnectApiClient ApiClient { get; }
        public SmartConnectSettings Settings { get; }

        public SmartConnectEftpos(IEftposPrompt prompt, ISettings settings, ISystemSettings systemSettings) : base(prompt)
        {
            Settings = new SmartConnectSettings(settings);
            // Settings must exist before the client, which takes it as a constructor argument.
            ApiClient = new SmartConnectApiClient(Settings, systemSettings);
            _systemSettings = systemSettings;

            // The menu's cutover passes null callbacks, while Settlement passes the caller's; both
            // go through the same private method.
            _adminMenu = new[]
            {
                new EftposAdminFunction("Logon", Logon),
                new EftposAdminFunction("Settlement Cutover", () => SettlementCutover(null, null)),
                new EftposAdminFunction("Settlement Inquiry", () => SettlementInquiry()),
                new EftposAdminFunction("Reprint Receipt", ReprintReceipt),
            };
        }

        private void ReprintReceipt()
        {
            var reprintReceipt = new SmartConnectReprintReceipt(EftposPrompt, _systemSettings, ApiClient, Settings);
            reprintReceipt.Start();
        }

        private void SettlementCutover(Action accepted, Action declined)
        {
            var cutover = new SmartConnectCutover(EftposPrompt, _systemSettings, ApiClient, Settings, accepted, declined);
            cutover.Start();
        }

        private void SettlementInquiry()
        {
            // Builds a settlement inquiry process, which takes no callbacks.
            var cutover = new SmartConnectSetllementInquiry(EftposPrompt, _systemSettings, ApiClient, Settings);
            cutover.Start();
        }

        public override bool RequiresPrinter => false;
        public override bool AllowsCashOut => true;
        public override bool AllowsCashOutWithoutPurchase => true;
        public override string Name => "SmartConnect";
        /// <summary>
        /// Read from the stored setting on every call, so it reflects changes made by processes,
        /// such as the last-result check clearing it.
        /// </summary>
        public override bool CheckLastTransactionResultRequired => Settings.CheckLastTransactionResultRequired;
        public override bool HasConfigController => true;
        public override IEnumerable<IEftposAdminFunction> GetAdminFunctions() => _adminMenu;

        public override bool AllowsSettlement => true;

        public override void Settlement(Action accepted, Action declined)
        {
            SettlementCutover(accepted, declined);
        }

        public override void CheckLastTransactionResult(Action<EftposAmount> accepted)
        {
            // A new process on each call; it returns early without prompting when no last polling
            // URL is stored.
            var checkLastTransactionResult = new SmartConnectCheckLastTransactionResult(EftposPrompt, _systemSettings, Settings, ApiClient, accepted);
            checkLastTransactionResult.Start();
        }

        public override void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            // Each call starts a new process; amount and cash are passed to it without any checks
            // here.
            var purchase = new SmartConnectPurchase(EftposPrompt, _systemSettings, ApiClient, Settings, amount, cash, accepted);
            purchase.Start();
        }

        public override void Refund(decimal amount, Action accepted)
        {
            var refund = new SmartConnectRefund(EftposPrompt, _systemSettings, ApiClient, Settings, amount, accepted);
            refund.Start();
        }

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            // Passes this instance so the controller can use ApiClient and Name.
            return new SmartConnectConfigureController(this, Settings, viewService, messageBox);
        }

        private void Logon()
        {
            var logon = new SmartConnectLogon(EftposPrompt, _systemSettings, ApiClient, Settings);
            logon.Start();
        }

        public override bool ConfigIsValid()
        {
            // Only the pairing flag is checked; the development setting and the URL are not.
            return Settings.IsPaired;
        }
    }
}
