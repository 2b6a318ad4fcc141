/*
 * Connects the POSLink terminal to the app's EFTPOS framework. It keeps the list of interfaces,
 * which starts with a single TCP one, passes that list to the configuration screen, and starts a
 * PurchaseProcess for each purchase. The process receives GetInterface as a delegate, so the
 * communication setting is resolved from the current settings when the transaction thread runs,
 * not when Purchase is called.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Eftpos.JalreraPosLink.Interfaces;
using ZenbeNia.Eftpos.JalreraPosLink.Processes;

namespace ZenbeNia.Eftpos.JalreraPosLink
{
    public class JalreraPosLinkEftpos : EftposBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly JalreraPosLinkSettings _jalreraPosLinkSettings;
        /// <summary>
        /// The same list object is handed to the configure controller, so interfaces added through
        /// AddInterface also appear on the settings screen.
        /// </summary>
        private readonly List<JalreraPosLinkInterface> _interfaces = new List<JalreraPosLinkInterface>();

        public JalreraPosLinkEftpos(IEftposPrompt prompt, ISettings settings, ISystemSettings systemSettings, IPrinterManager printerManager) : base(prompt)
        {
            _jalreraPosLinkSettings = new JalreraPosLinkSettings(settings);
            _systemSettings = systemSettings;
            // Replaces the list from the field initializer; TCP is the only interface unless
            // AddInterface adds more.
            _interfaces = new List<JalreraPosLinkInterface>
            {
                new TcpInterface(settings)
            };
        }

        public override bool RequiresPrinter => false;

        public override bool AllowsCashOut => true;

        public override bool AllowsCashOutWithoutPurchase => true;

        public override string Name => "JALRERA POSLink";

        public override bool CheckLastTransactionResultRequired => false;

        public override bool HasConfigController => true;

        public override void CheckLastTransactionResult(System.Action<EftposAmount> accepted)
        {
            
        }

        public override bool ConfigIsValid()
        {
            return true;
        }

        public override EftposConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new JalreraPosLinkConfigureController(viewService, messageBox, _jalreraPosLinkSettings, _interfaces);
        }

        public override void Purchase(decimal amount, decimal cash, System.Action<EftposAmount> accepted)
        {
            var purchaseProcess = new PurchaseProcess(GetInterface, EftposPrompt, _systemSettings, _jalreraPosLinkSettings, amount, cash, accepted);
            purchaseProcess.Start();
        }

        private POSLinkCore.CommunicationSetting.CommunicationSetting GetInterface()
        {
            // Matches the saved interface Name, and if nothing matches, for example before any
            // settings were accepted, uses the first interface; with an empty list the result is
            // null and the GetSetting call throws.
            return (_interfaces.FirstOrDefault(i => i.Name == _jalreraPosLinkSettings.SelectedInterface) ?? _interfaces.FirstOrDefault()).GetSetting();
        }

        public override void Refund(decimal amount, System.Action accepted)
        {
            
        }

        public void AddInterface(JalreraPosLinkInterface posLinkInterface)
        {
            _interfaces.Add(posLinkInterface);
        }
    }
}
