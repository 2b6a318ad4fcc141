/*
 * Sets up the Windows customer display. All injected services go to the base class. One local
 * display is created from the sale, session and lookup services, and it is registered only when a
 * second screen exists or in debug builds. Settings migration is then run for that display.
 */
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Windows.Views.CustomerDisplay;

namespace ZenbeNia.Windows.Hardware.CustomerDisplay;

internal class CustomerDisplayManager : CustomerDisplayManagerBase
{
    private LocalCustomerDisplay _localCustomerDisplay;
    
    public CustomerDisplayManager(ISettings settings, 
        ISaleManager saleManager, 
        IUserSession userSession, 
        ILookupService lookupService, 
        ISyncService syncService, 
        IDeviceInfo deviceInfo, 
        IMessageBox messageBox, 
        IViewService viewService) 
        : base(settings, saleManager, userSession, lookupService, syncService, deviceInfo, messageBox, viewService)
    {
        _localCustomerDisplay = new LocalCustomerDisplay(saleManager, userSession, lookupService);

        // On a single screen in a release build the local display is never added, but the
        // migration below still runs on it.
        if (CustomerDisplayWindow.HasSecondaryScreen || WindowsApp.IsDebug)
            AddCustomerDisplay(_localCustomerDisplay);

        MigrateCustomerDisplaySettings(_localCustomerDisplay);
    }
}
