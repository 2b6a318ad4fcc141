using System.Collections.Generic;
using System.Windows;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Windows.Views.CustomerDisplay
{
    /// <summary>
    /// Mirrors the sale in a CustomerDisplayWindow on this PC's second screen.
    /// </summary>
    internal class LocalCustomerDisplay : SecondaryCustomerDisplayBase
    {
        private string _total;
        private string _totalPaid;
        private string _itemTotal;

        public LocalCustomerDisplay(ISaleManager saleManager, IUserSession userSession, ILookupService lookupService)
            : base(saleManager, userSession, lookupService)
        {
        }

        public override string Name => "Local Display";

        public override bool HasConfigController => true;

        /// <summary>
        /// Null while the display window is not open. Each setter still stores its value, and each
        /// call below does nothing without a window.
        /// </summary>
        private static CustomerDisplayWindow Window => CustomerDisplayWindow.Current;

        protected override string Total
        {
            get => _total;
            set
            {
                _total = value;
                if (Window != null) Window.Total = value;
            }
        }

        /// <summary>
        /// The window shows what is still owed (Total), so the amount paid is only kept.
        /// </summary>
        protected override string TotalPaid
        {
            get => _totalPaid;
            set => _totalPaid = value;
        }

        protected override string ItemTotal
        {
            get => _itemTotal;
            set
            {
                _itemTotal = value;
                if (Window != null) Window.ItemsTotal = value;
            }
        }

        /// <summary>
        /// Opens the window on the UI thread first, so the base class's refresh finds it.
        /// </summary>
        public override void Initialize()
        {
            // Invoke is synchronous, so the window exists before base.Initialize pushes values
            // into it.
            Application.Current.Dispatcher.Invoke(CustomerDisplayWindow.Start);
            base.Initialize();
        }

        public override void Deinitialize()
        {
            // The reverse of Initialize: the base class stops first, then the window is told the
            // app is closing.
            base.Deinitialize();
            Application.Current.Dispatcher.Invoke(CustomerDisplayWindow.AppWillClose);
        }

        /// <summary>
        /// There are no settings to check here, so the config is always reported valid.
        /// </summary>
        public override bool ConfigIsValid() => true;

        public override CustomerDisplayConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
            => new LocalCustomerDisplaySettingsController(viewService, messageBox);

        public override void ClearChange() => Window?.ClearChange();

        public override void ClearQr() => Window?.ClearQr();

        /// <summary>
        /// ClearCokeQr and ClearQr clear the same QR area, so either one removes a QR shown by the
        /// other.
        /// </summary>
        public override void ClearCokeQr() => Window?.ClearQr();

        public override void ClearSaleComplete() => Window?.ClearSaleComplete();

        public override void ShowChange(decimal change, decimal cashPaid) => Window?.ShowChange(change, cashPaid);

        public override void ShowQr(string data, string message) => Window?.HandleShowQr(data, message);

        /// <summary>
        /// Shown exactly like ShowQr.
        /// </summary>
        public override void ShowCokeQr(string data, string message) => Window?.HandleShowQr(data, message);

        public override void ShowSaleComplete(string[] items, string[] payments, decimal total) => Window?.ShowSaleComplete(items, payments, total);

        protected override void AddItem(CustomerDisplayItemViewModel item) => Window?.AddItem(item);

        protected override void RemoveItem(CustomerDisplayItemViewModel item) => Window?.RemoveItem(item);

        protected override void ShowItems(List<CustomerDisplayItemViewModel> items) => Window?.ShowItems(items);
    }
}
