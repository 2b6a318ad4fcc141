/*
 * Shared base for the kiosk screens. It holds the kiosk settings, read from the extended settings
 * object named "Kiosk", and gives subclasses helpers that push the message-box and input screens
 * or empty the cart.
 */
namespace ZenbeNia.Public.AppLogic.ViewController.Kiosk
{
    using View;
    using Model.Settings.Model;
    using SaleManager;
    using Platform;
    using AppLogic.Settings;
    using Helpers;
    using System.Linq;

    public abstract class KioskControllerBase<TView> : ViewControllerBase<TView> where TView : class, IView
    {
        private readonly ISaleManager _saleManager;

        protected KioskControllerBase(IViewService viewService,
                                      IMessageBox messageBox,
                                      ISaleManager saleManager,
                                      IExtendedSettingsHelper extendedSettingsHelper) : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            ExtendedSettingsHelper = extendedSettingsHelper;
            // Defaults are set first, so KioskSettings is never null even when no stored "Kiosk"
            // object exists.
            KioskSettings = new KioskSettings();
            RefreshKioskSettings();
        }

        protected IExtendedSettingsHelper ExtendedSettingsHelper { get; }
        public KioskSettings KioskSettings { get; private set; }

        protected void RefreshKioskSettings()
        {
            // When the lookup fails, the current settings are kept, so a refresh never reverts
            // them to defaults.
            if (!ExtendedSettingsHelper.TryGetObject("Kiosk", out KioskSettings kiosk)) 
                return;

            KioskSettings = kiosk;
        }

        protected void ShowMessageBox(KioskMessageBoxParams messageBoxParams)
        {
            PushViewController<KioskMessageBoxController>(vc =>
            {
                vc.Params = messageBoxParams;
            }, true);
        }

        protected void ShowInput(KioskInputParams inputParams)
        {
            PushViewController<KioskInputController>(vc =>
            {
                vc.Params = inputParams;
            }, true);
        }

        protected void RemoveAllCartItems()
        {
            // Iterates over a snapshot, so removing items through the sale manager does not
            // disturb the loop.
            foreach (var item in _saleManager.Sale.Items.ToList())
            {
                _saleManager.RemoveItem(item);
            }
        }
    }
}
