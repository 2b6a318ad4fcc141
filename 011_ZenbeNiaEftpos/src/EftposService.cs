/*
 * Routes card payments to the terminal integration named in saved settings, and falls back to a
 * built-in manual provider when no name is saved or the name matches no registered provider. The
 * constructor builds the provider list with the manual provider first. Current reads the saved
 * name on every access, and each operation looks up its provider again through GetProvider, so a
 * change to the setting applies from the next call. Purchase wraps the provider's acceptance
 * callback so that it tries to open the cash drawer before passing the amount on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;

using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using Verifone = ZenbeNia.Eftpos.Verifone.VXLink;
using ZenbeNia.Eftpos.Verifone.Vcloud;
using ZenbeNia.Eftpos.SmartConnect;
using ZenbeNia.Eftpos.Spice;
using Linkly = ZenbeNia.Eftpos.Linkly.Mpos;
using Jalrera = ZenbeNia.Eftpos.Jalrera;

namespace ZenbeNia.Eftpos
{
    public class EftposService : IEftposService
    {
        private readonly ISettings _settings;
        private readonly IPrinterManager _printerManager;
        private readonly IEftposProvider _manualEftpos;

        /// <summary>
        /// Ordered list that includes the manual provider; it backs Available and every name
        /// lookup.
        /// </summary>
        private readonly List<IEftposProvider> _providers;

        internal const string OpenCashDrawerSettingsKey = "EftposService_OpenCashDrawer";
        protected const string ProviderNameSettingsKey = "EftposService_Current";

        /// <summary>
        /// Also true when the manual provider's name is saved, which is what the Current setter
        /// stores when it is given null.
        /// </summary>
        public bool HasConfiguredProvider => !string.IsNullOrEmpty(_settings.GetString(ProviderNameSettingsKey));

        public IEftposImplementation Current
        {
            get
            {
                string current = _settings.GetString(ProviderNameSettingsKey);
                if (string.IsNullOrEmpty(current))
                {
                    return _manualEftpos;
                }

                // For example, a saved name "X" with no provider named "X" yields the manual
                // provider, so a stale setting falls back to manual entry instead of throwing.
                IEftposProvider provider = _providers.FirstOrDefault(p => p.Name == current);
                return provider ?? _manualEftpos;
            }
            // Null stores the manual provider's name rather than clearing the key, so
            // HasConfiguredProvider stays true afterwards.
            set => _settings.Save(ProviderNameSettingsKey, value == null ? _manualEftpos.Name : value.Name);
        }

        public IEnumerable<IEftposImplementation> Available => _providers;

        public IEftposProvider ManualEftposProvider => _manualEftpos;

        public bool OpenCashDrawer
        {
            get => _settings.GetBool(OpenCashDrawerSettingsKey, false);
            set => _settings.Save(OpenCashDrawerSettingsKey, value);
        }

        /// <summary>
        /// This is a reference comparison, so it is true both when manual is chosen and when the
        /// saved name matches nothing.
        /// </summary>
        public bool CurrentIsManual => Current == _manualEftpos;
        public bool AllowsCashOut => GetProvider()?.AllowsCashOut ?? false;
        public bool AllowsCashOutWithoutPurchase => GetProvider()?.AllowsCashOutWithoutPurchase ?? false;
        /// <summary>
        /// Unlike the cash-out and settlement flags, this one falls back to true.
        /// </summary>
        public bool AllowsSurcharge => Current?.AllowsSurcharge ?? true;

        public bool AllowsSettlement => GetProvider()?.AllowsSettlement ?? false;

        public EftposService(ISettings settings, IEftposPrompt eftposPrompt, IPrinterManager printerManager, ISystemSettings systemSettings,
            ISyncService syncService, IUserSession userSession, IMessageBox messageBox, IViewService viewService)
        {
            _settings = settings;
            _printerManager = printerManager;
            _manualEftpos = new ManualEftpos(eftposPrompt);
            _providers = new List<IEftposProvider>
            {
                _manualEftpos,
                new Verifone.VerifoneVXLink(systemSettings, _settings, eftposPrompt, printerManager, syncService),
                new VerifoneVcloud(eftposPrompt, _settings, systemSettings, syncService, userSession, printerManager),
                new SmartConnectEftpos(eftposPrompt, _settings, systemSettings),
                new SpiceEftpos(eftposPrompt, _settings, systemSettings, printerManager, messageBox),
                new Linkly.LinklyMposEftpos(eftposPrompt, _settings, systemSettings, printerManager),
                new Jalrera.JalreraEftpos(eftposPrompt, _settings, systemSettings, _printerManager, messageBox, viewService),
            };
        }

        /// <summary>
        /// Lookups take the first name match, so a provider added with a name already in the list
        /// is never selected.
        /// </summary>
        protected void AddProvider(IEftposProvider provider)
        {
            _providers.Add(provider);
        }

        /// <summary>
        /// Removing the manual provider still leaves it in use as the fallback, because lookups
        /// fall back to the field and not the list.
        /// </summary>
        protected void RemoveProvider(IEftposProvider provider)
        {
            if (_providers.Contains(provider))
            {
                _providers.Remove(provider);
            }
        }

        public void Purchase(decimal amount, decimal cash, Action<EftposAmount> accepted)
        {
            GetProvider().Purchase(amount, cash, a =>
            {
                // The drawer opens whenever cash out was requested, whatever the setting; for
                // example, cash 20 opens it even with OpenCashDrawer false.
                if (cash > 0 || OpenCashDrawer)
                {
                    TryOpenCashDrawer();
                }

                accepted(a);
            });
        }

        /// <summary>
        /// Uses the report printer's drawer. Any exception is swallowed so that a printer failure
        /// cannot stop the accepted callback from running.
        /// </summary>
        private void TryOpenCashDrawer()
        {
            try
            {
                var printTuple = _printerManager.GetPrinterSafe(TargetPrinter.ReportPrinter);
                if (printTuple.Item1.CanOpenCashDrawer(TargetPrinter.ReportPrinter))
                {
                    printTuple.Item1.OpenCashDrawer(TargetPrinter.ReportPrinter);
                }
            }
            catch (Exception)
            {
                // Ignore failed opening
            }
        }

        public void Refund(decimal amount, Action accepted)
        {
            GetProvider().Refund(amount, accepted);
        }

        /// <summary>
        /// Resolves by Current's name and ends at the manual provider when nothing matches.
        /// </summary>
        private IEftposProvider GetProvider()
        {
            return _providers.FirstOrDefault(p => p.Name == Current?.Name) ?? _manualEftpos;
        }

        /// <summary>
        /// StartSales and Destroy are virtual so that subclasses can hook the sales session. Each
        /// forwards to the provider resolved at call time, so if the setting changes between the
        /// two calls, Destroy reaches the newly chosen provider.
        /// </summary>
        public virtual void StartSales(Action<EftposAmount> lastTransactionResult)
        {
            GetProvider().StartSales(lastTransactionResult);
        }

        public virtual void Destroy(DestroyReason reason)
        {
            GetProvider().Destroy(reason);
        }

        public IEnumerable<IEftposAdminFunction> GetAdminFunctions()
        {
            return GetProvider().GetAdminFunctions();
        }

        public void Settlement(Action accepted, Action declined)
        {
            GetProvider()?.Settlement(accepted, declined);
        }
    }
}
