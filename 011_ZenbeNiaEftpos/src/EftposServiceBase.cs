/*
 * Owns the list of known EFTPOS providers, chooses the current and backup ones by the names stored
 * in settings, and forwards sales calls to the current one. Initialize must run first: it resolves
 * both saved names, and Current is null until then. Setting Current or Secondary saves a name and
 * reloads, stopping the old provider before starting the new one. Purchase wraps the accepted
 * callback so the cash drawer can open before the caller learns of the approval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Eftpos.Linkly.Cloud;
using ZenbeNia.Eftpos.Linkly.Mpos;
using ZenbeNia.Eftpos.Jalrera;
using ZenbeNia.Eftpos.JalreraPosLink;
using ZenbeNia.Eftpos.JalreraPosLink.Interfaces;
using ZenbeNia.Eftpos.Skyzer;
using ZenbeNia.Eftpos.SmartConnect;
using ZenbeNia.Eftpos.Spice;
using ZenbeNia.Eftpos.Verifone.Vcloud;
using ZenbeNia.Eftpos.Verifone.VXLink;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.Sync;

namespace ZenbeNia.Eftpos
{
    public abstract class EftposServiceBase : IEftposService, IInitializable
    {
        private readonly ILogger _logger = LogManager.Get<EftposServiceBase>();

        /// <summary>
        /// These settings keys hold a bool for opening the drawer on every accepted purchase, plus
        /// the names of the current and backup providers.
        /// </summary>
        private const string OpenCashDrawerSettingsKey = "EftposService_OpenCashDrawer";
        private const string ProviderNameSettingsKey = "EftposService_Current";
        private const string BackupProviderNameSettingsKey = "EftposService_Backup";
        
        private readonly ISettings _settings;
        private readonly IPrinterManager _printerManager;
        private readonly ICashDrawerManager _cashDrawer;
        /// <summary>
        /// Kept in its own field so subclasses can add interfaces to the same instance that sits in
        /// _providers.
        /// </summary>
        private readonly JalreraPosLinkEftpos _jalreraPosLink;
        private readonly List<IEftposProvider> _providers;
        private IEftposProvider _provider;
        private IEftposProvider _backup;

        protected EftposServiceBase(
            ISettings settings,
            IEftposPrompt eftposPrompt,
            IPrinterManager printerManager,
            ISystemSettings systemSettings,
            ISyncService syncService,
            IUserSession userSession,
            IMessageBox messageBox,
            IViewService viewService,
            ISaleManager saleManager,
            ICashDrawerManager cashDrawer)
        {
            _settings = settings;
            _printerManager = printerManager;
            _cashDrawer = cashDrawer;

            ManualEftposProvider = new ManualEftpos(eftposPrompt);
            _jalreraPosLink = new JalreraPosLinkEftpos(eftposPrompt, _settings, systemSettings, _printerManager);

            // Lookups use FirstOrDefault on Name, so if two providers share a name, the one
            // earlier in this list wins.
            _providers = new List<IEftposProvider>
            {
                ManualEftposProvider,
                new VerifoneVXLink(systemSettings, _settings, eftposPrompt, printerManager, syncService),
                new VerifoneVcloud(eftposPrompt, _settings, systemSettings, syncService, userSession, printerManager),
                new SmartConnectEftpos(eftposPrompt, _settings, systemSettings),
                new SpiceEftpos(eftposPrompt, _settings, systemSettings, printerManager, messageBox),
                new LinklyMposEftpos(eftposPrompt, _settings, systemSettings, printerManager),
                new LinklyCloudEftpos(eftposPrompt, _settings, systemSettings, saleManager, userSession, messageBox),
                new JalreraEftpos(eftposPrompt, _settings, systemSettings, _printerManager, messageBox, viewService),
                new SkyzerEftpos(eftposPrompt, _settings),
                _jalreraPosLink
            };
        }

        /// <summary>
        /// True once any provider name is saved, even a name that no longer matches a listed
        /// provider.
        /// </summary>
        public bool HasConfiguredProvider => !string.IsNullOrEmpty(_settings.GetString(ProviderNameSettingsKey));
        public IEftposProvider Current
        {
            get { return _provider; }
            set
            {
                // The setter reloads by name, so the provider actually chosen is the first listed
                // one with value's name, or Manual if none matches. A null value saves Manual's
                // name.
                if (_provider == value)
                    return;

                _logger.Info("Setting Eftpos provider to " + (value?.Name ?? "Manual") + " from " +
                             (_provider?.Name ?? "Null"));

                _settings.Save(ProviderNameSettingsKey, value == null ? ManualEftposProvider.Name : value.Name);
                LoadProvider();
            }
        }
        public IEftposProvider Secondary
        {
            get { return _backup; }
            set
            {
                if (_backup == value)
                    return;

                _logger.Info("Setting Backup Eftpos provider to " + (value?.Name ?? "Manual") + " from " +
                             (_backup?.Name ?? "Nothing"));

                // Null saves an empty name, and LoadBackupProvider has no Manual fallback, so the
                // backup becomes null when no listed provider matches.
                _settings.Save(BackupProviderNameSettingsKey, value == null ? "" : value.Name);
                LoadBackupProvider();
            }
        }
        public IEnumerable<IEftposProvider> Available => _providers;

        public void Initialize()
        {
            LoadProvider();
            LoadBackupProvider();
        }

        public IEftposProvider ManualEftposProvider { get; }

        private void LoadProvider()
        {
            var current = _settings.GetString(ProviderNameSettingsKey);

            // An unknown or missing saved name falls back to Manual, so Current is never null
            // after a load.
            var newSelection = _providers.FirstOrDefault(p => p.Name == current) ?? ManualEftposProvider;
            // Reloading the selection already in place returns early and does not restart it.
            if (_provider == newSelection)
                return;

            // Stop old provider
            if (_provider != null)
            {
                // The old provider is stopped before the new one is started.
                _logger.Info("Stopping old eftpos provider " + _provider.Name);
                _provider.Stop();
            }


            _logger.Info("Loaded Eftpos provider " + (newSelection?.Name ?? "Manual") + ", starting");

            // Switch new provider
            _provider = newSelection;
            _provider.Start();
        }

        private void LoadBackupProvider()
        {
            var current = _settings.GetString(BackupProviderNameSettingsKey);

            var newSelection = _providers.FirstOrDefault(p => p.Name == current);
            if (_backup == newSelection)
                return;

            // Stop old provider
            if (_backup != null)
            {
                _logger.Info("Stopping old backup eftpos provider " + _backup.Name);
                _backup.Stop();
            }


            _logger.Info("Loaded backup eftpos provider " + (newSelection?.Name ?? "none") + ", starting");

            // Switch new provider
            _backup = newSelection;
            // The backup can be null, so Start is skipped when no provider matched.
            _backup?.Start();
        }

        protected void AddProvider(IEftposProvider provider)
        {
            _providers.Add(provider);
        }

        /// <summary>
        /// Removing a listed provider does not stop it, and it stays Current or Secondary if it is
        /// one of them.
        /// </summary>
        protected void RemoveProvider(IEftposProvider provider)
        {
            if (_providers.Contains(provider))
                _providers.Remove(provider);
        }

        /// <summary>
        /// When secondary is true the backup is used, and the call throws if none is loaded;
        /// otherwise Current is used.
        /// </summary>
        public void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted, bool secondary = false)
        {
            IEftposProvider eftpos;
            if (secondary)
            {
                eftpos = Secondary ?? throw new Exception("Secondary eftpos not supported");
            }
            else
            {
                eftpos = Current;
            }

            eftpos.Purchase(amount, cash, (a) =>
                {
                    // The drawer opens for any cash-out, such as cash of 20, or for every approval
                    // when OpenCashDrawer is set, and in either case before accepted runs.
                    if (cash > 0 || OpenCashDrawer)
                    {
                        TryOpenCashDrawer();
                    }

                    accepted(a);
                });
        }

        private void TryOpenCashDrawer()
        {
            // Any failure while opening the drawer is swallowed, so accepted still runs and the
            // sale completes.
            try
            {
                // The receipt printer's drawer kick is tried first; only when the printer cannot
                // open it does the selected cash drawer get used, and only if it can open.
                var (printer, _) = _printerManager.GetPrinterSafe(TargetPrinter.Receipt);

                // Newer printers can open drawers themselves
                if (printer.CanOpenCashDrawer(TargetPrinter.Receipt))
                    printer.OpenCashDrawer(TargetPrinter.Receipt);
                    
                // Fallback for cash drawer hardware
                else if (_cashDrawer.Selected.CanOpen)
                    _cashDrawer.OpenSelectedIfSupported();
            }
            catch
            {
            }
        }

        public bool OpenCashDrawer
        {
            get { return _settings.GetBool(OpenCashDrawerSettingsKey); }
            set { _settings.Save(OpenCashDrawerSettingsKey, value); }
        }

        /// <summary>
        /// Adds a connection option to the single JALRERA POSLink provider shared by this service.
        /// </summary>
        protected void AddJalreraPosLinkInterface(JalreraPosLinkInterface @interface)
        {
            _jalreraPosLink.AddInterface(@interface);
        }

        /// <summary>
        /// The Allows* members fall back to defaults while Current is null, while the forwarding
        /// methods use Current directly.
        /// </summary>
        public void Refund(decimal amount, Action accepted) => Current.Refund(amount, accepted);
        public bool CurrentIsManual => Current == ManualEftposProvider;
        public bool AllowsCashOut => Current?.AllowsCashOut ?? false;
        public bool AllowsCashOutWithoutPurchase => Current?.AllowsCashOutWithoutPurchase ?? false;
        public bool AllowsSurcharge => Current?.AllowsSurcharge ?? true;
        public bool AllowsSettlement => Current?.AllowsSettlement ?? false;

        public virtual void StartSales(Action<EftposAmount> lastTransactionResult) => Current.StartSales(lastTransactionResult);
        public virtual void Destroy(EftposServiceDestroyReason reason) => Current.Destroy(reason);
        public IEnumerable<IEftposAdminFunction> GetAdminFunctions() => Current.GetAdminFunctions();
        public void Settlement(Action accepted, Action declined) => Current.Settlement(accepted, declined);
    }
}
