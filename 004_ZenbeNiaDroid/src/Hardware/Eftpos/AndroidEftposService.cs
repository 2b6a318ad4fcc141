/*
 * Android version of the payment service. It passes most dependencies to the shared base and keeps
 * all of them in fields. AddProviders, which runs at most once in full, removes the shared JALRERA
 * provider and adds the Android JALRERA subclass and the Welnolio provider, built from these
 * stored dependencies. Until AddProviders is called, the Android providers are not registered.
 */
using ZenbeNia.Droid.Hardware.Eftpos.Jalrera;
using ZenbeNia.Eftpos;
using ZenbeNia.Eftpos.Jalrera;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using System.Linq;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.SaleManager;

namespace ZenbeNia.Droid.Hardware.Eftpos
{
    public class AndroidEftposService : EftposServiceBase
    {
        readonly ISettings _settings;
        readonly IEftposPrompt _eftposPrompt;
        readonly ISyncService _syncService;
        readonly ILookupService _lookupService;
        readonly IUserSession _userSession;
        readonly ISystemSettings _systemSettings;
        readonly IStoreManager _storeManager;
        readonly IMessageBox _messageBox;
        readonly IExtendedSettingsHelper _extendedSettingsHelper;
        readonly IViewService _viewService;
        readonly ISaleManager _saleManager;
        readonly IBarcodeScannerManager _barcodeScannerManager;
        readonly IPrinterManager _printerManager;
        
        /// <summary>
        /// Set only at the end of AddProviders. A later call returns early, so providers are not
        /// added twice.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// cashDrawer goes only to the base and is not stored. lookupService, storeManager,
        /// extendedSettingsHelper and barcodeScannerManager are only stored. The base receives its
        /// arguments in a different order from this parameter list.
        /// </summary>
        public AndroidEftposService(
            ISettings settings,
            IEftposPrompt eftposPrompt,
            IPrinterManager printerManager,
            ISyncService syncService,
            ILookupService lookupService,
            IUserSession userSession,
            ISystemSettings systemSettings,
            IStoreManager storeManager,
            IMessageBox messageBox,
            IExtendedSettingsHelper extendedSettingsHelper,
            IViewService viewService,
            ISaleManager saleManager,
            ICashDrawerManager cashDrawer,
            IBarcodeScannerManager barcodeScannerManager) 
            : base( settings, eftposPrompt, printerManager, systemSettings, syncService, userSession, messageBox, viewService, saleManager, cashDrawer)
        {
            _settings = settings;
            _eftposPrompt = eftposPrompt;
            _syncService = syncService;
            _lookupService = lookupService;
            _userSession = userSession;
            _systemSettings = systemSettings;
            _storeManager = storeManager;
            _messageBox = messageBox;
            _extendedSettingsHelper = extendedSettingsHelper;
            _viewService = viewService;
            _saleManager = saleManager;
            _barcodeScannerManager = barcodeScannerManager;
            _printerManager = printerManager;
        }
        internal void AddProviders()
        {
            // If building either provider throws, the flag stays false and a later call runs the
            // remove-and-add steps again.
            if (_initialized)
                return;

            // The shared JALRERA provider is replaced with the Android subclass so that its calls run
            // on the UI thread. A null from FirstOrDefault is passed on to RemoveProvider as is.
            RemoveProvider(Available.FirstOrDefault(p => p is JalreraEftpos));
            // The ! operators only silence nullable warnings; they do no runtime check.
            AddProvider(new AndroidJalreraEftpos(_eftposPrompt!, _settings!, _systemSettings!, _printerManager,_messageBox,_viewService));
            // Welnolio needs the sale manager and the barcode scanner, which the base service does not
            // get; this is why they are held in fields.
            AddProvider(new Welnolio.WelnolioPayments(_eftposPrompt!, _settings!, _systemSettings!, _viewService, _messageBox, _saleManager, _barcodeScannerManager));
            _initialized = true;
        }
    }
}
