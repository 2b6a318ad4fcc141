/*
 * Registers the Android customer displays with the shared manager base: one shown on a secondary
 * screen when the device has one, and one for the iMin unit. Initialize takes a context and does
 * its work only on the first call. It adds the secondary display before the iMin one. On a device
 * with a secondary screen and no configured choice, the secondary display therefore becomes the
 * default. The iMin unit becomes the default only on model I22T01 when nothing else is selected.
 * The secondary display, which may be null, is then handed to the settings migration.
 */
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Droid.UI;
using ISaleManager = ZenbeNia.Public.AppLogic.SaleManager.ISaleManager;

namespace ZenbeNia.Droid.Hardware.CustomerDisplay;

class CustomerDisplayManager : CustomerDisplayManagerBase
{
    private readonly ISaleManager _saleManager;
    private readonly IUserSession _userSession;
    private readonly ILookupService _lookupService;
    /// <summary>
    /// Set after the first full Initialize, so later calls return at once and add no duplicate
    /// displays.
    /// </summary>
    private bool _hasInitialized;
    /// <summary>
    /// Stays null until a secondary screen is found. It is kept so the display is added only once
    /// and can be passed to the settings migration.
    /// </summary>
    private SecondaryCustomerDisplay _secondaryDisplay;

    public CustomerDisplayManager(ISettings settings, ISaleManager saleManager, IUserSession userSession, ILookupService lookupService, ISyncService syncService, IDeviceInfo deviceInfo, IMessageBox messageBox, IViewService viewService)
        : base(settings, saleManager, userSession, lookupService, syncService, deviceInfo, messageBox, viewService)
    {
        _saleManager = saleManager;
        _userSession = userSession;
        _lookupService = lookupService;
    }

    internal void Initialize(Android.Content.Context context)
    {
        if (_hasInitialized)
        {
            return;
        }
        AddSecondaryDisplay(context);

        AddIminCdu();
        MigrateCustomerDisplaySettings(_secondaryDisplay);
        _hasInitialized = true;
    }

    private void AddIminCdu()
    {
        var iMin = new IMinCustomerDisplay(_saleManager, _userSession, _lookupService);
        AddCustomerDisplay(iMin);

        // This compares against the exact Android build model string. The iMin unit becomes the
        // default only when no display is configured and none has been selected yet.
        if (!HasConfiguredCustomerDisplay && Selected == NoCustomerDisplay && Android.OS.Build.Model == "I22T01")
        {
            Selected = iMin;
        }
    }

    private void AddSecondaryDisplay(Android.Content.Context context)
    {
        if (_secondaryDisplay != null)
        {
            return;
        }

        // Without a secondary screen nothing is registered, and _secondaryDisplay stays null.
        var display = context.GetSecondaryDisplay();
        if (display == null)
        {
            return;
        }

        _secondaryDisplay = new SecondaryCustomerDisplay(_saleManager, _userSession, _lookupService);
        AddCustomerDisplay(_secondaryDisplay);

        // The secondary display becomes the default only when the user has configured none and
        // nothing is selected.
        if (!HasConfiguredCustomerDisplay && Selected == NoCustomerDisplay)
        {
            Selected = _secondaryDisplay;
        }
    }
}
