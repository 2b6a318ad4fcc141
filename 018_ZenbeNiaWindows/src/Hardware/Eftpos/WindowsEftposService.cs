/*
 * Windows EFTPOS service that passes every dependency on to the shared base class. It then
 * registers the Verifone VXLink serial provider as its one added provider, handing it the same
 * settings, prompt, printer manager and system settings instances the base receives, so both read
 * and write the same stored values.
 */
using ZenbeNia.Eftpos;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Windows.Hardware.Eftpos.VxLinkSerial;

namespace ZenbeNia.Windows.Hardware.Eftpos
{
    internal class WindowsEftposService : EftposServiceBase
    {
        public WindowsEftposService(ISettings settings, IEftposPrompt eftposPrompt, IPrinterManager printerManager, ISystemSettings systemSettings, ISyncService syncService, IUserSession userSession, IMessageBox messageBox, IViewService viewService, ISaleManager saleManager, ICashDrawerManager cashDrawer) : base(settings, eftposPrompt, printerManager, systemSettings, syncService, userSession, messageBox, viewService, saleManager, cashDrawer)
        {
            AddProvider(new VerifoneVXLinkSerial(systemSettings, settings, eftposPrompt, printerManager));
        }
    }
}
