/*
 * Android cash drawer manager that passes the printer manager and settings to its base class and
 * registers the iMin drawer.
 */
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;
using Com.Imin.Library;
using ZenbeNia.Droid.Views.Framework;

namespace ZenbeNia.Droid.Hardware.CashDrawer;

class CashDrawerManager : CashDrawerManagerBase
{
    public CashDrawerManager(IPrinterManager printerManager, ISettings settings)
        :
        base(printerManager, settings)
    {
        // The iMin drawer is registered in the constructor, so it is available as soon as the
        // manager exists.
        Add(new IMinCashDrawer());
    }
}
