/*
 * Mirrors the current sale onto a second screen. Subclasses supply the rendering of items, totals,
 * change and QR views, while this base keeps a list of item view models in step with sale manager
 * events. Initialize subscribes to the sale and session events once and does a full Refresh, and
 * Deinitialize unsubscribes. Events that affect the whole sale rebuild every item, while
 * single-item events add, refresh or remove one view model and then recompute the totals. Each
 * handler returns early unless initialized.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UserSession;
    using Logic;
    using Model;
    using Model.Service;
    using Platform;
    using SaleManager;
    using Windows.Views.CustomerDisplay;

    public abstract class SecondaryCustomerDisplayBase : ICustomerDisplay
    {
        protected SecondaryCustomerDisplayBase(
            ISaleManager saleManager,
            IUserSession userSession,
            ILookupService lookupService)
        {
            _saleManager = saleManager;
            _userSession = userSession;
            _lookupService = lookupService;
        }

        public abstract bool HasConfigController { get; }
        protected abstract string Total { get; set; }
        protected abstract string TotalPaid { get; set; }
        protected abstract string ItemTotal { get; set; }
        protected abstract void RemoveItem(CustomerDisplayItemViewModel item);
        protected abstract void AddItem(CustomerDisplayItemViewModel item);
        protected abstract void ShowItems(List<CustomerDisplayItemViewModel> customerDisplayItemViewModels);

        public virtual string Name => "Second Display";
        public virtual bool HasError => false;

        /// <summary>
        /// Prevents Initialize from subscribing twice and turns every handler into a no-op after
        /// Deinitialize.
        /// </summary>
        bool _initialized;

        /// <summary>
        /// Holds one view model per sale item, matched back to its SaleItem by reference. Refresh
        /// replaces the whole list.
        /// </summary>
        List<CustomerDisplayItemViewModel> _items = new List<CustomerDisplayItemViewModel>();
        readonly ISaleManager _saleManager;
        readonly IUserSession _userSession;
        readonly ILookupService _lookupService;
        public abstract void ClearChange();

        public abstract void ClearQr();

        public abstract void ClearCokeQr();

        public abstract void ClearSaleComplete();

        public abstract bool ConfigIsValid();

        public abstract CustomerDisplayConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox);

        public abstract void ShowChange(decimal change, decimal cashPaid);

        public abstract void ShowQr(string data, string message);

        public abstract void ShowCokeQr(string data, string message);

        public abstract void ShowSaleComplete(string[] items, string[] payments, decimal total);

        void UserSession_CurrentSessionChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        void SaleManager_NewSaleCreated(object sender, EventArgs e)
        {
            Refresh();
        }

        void SaleManager_SaleUpdated(object sender, EventArgs e)
        {
            Refresh();
        }

        void SaleManager_SaleChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        void SaleManager_ItemRemoved(SaleItem obj)
        {
            if (!_initialized)
            {
                return;
            }

            // Matching is by reference, so a different SaleItem instance finds no view model, but
            // the totals are still recomputed.
            var item = _items.FirstOrDefault(i => ReferenceEquals(i.Item, obj));

            if (item != null)
            {
                RemoveItem(item);
            }

            UpdateTotals();
        }

        void SaleManager_ItemChanged(SaleItem obj)
        {
            if (!_initialized)
            {
                return;
            }

            var item = _items.FirstOrDefault(i => ReferenceEquals(i.Item, obj));

            if (item != null)
            {
                // The flag passed here is computed over the whole sale, not just this item.
                item.Refresh(AnyHaveImage());
            }

            UpdateTotals();
        }

        bool AnyHaveImage()
        {
            // True when at least one sale item's product has a non-empty picture path. It does one
            // product lookup per item, so its cost grows with the size of the sale.
            return _saleManager.Sale.Items.Any(i => !string.IsNullOrEmpty(_lookupService.LookupProductSafe(i.ProductId).GetPicturePath("https://vendor.example")));
        }

        void SaleManager_ItemAdded(SaleItem obj, bool allowPrompts)
        {
            if (!_initialized)
            {
                return;
            }

            // Only this new view model is built with the current flag; view models already in the
            // list keep theirs until the next Refresh.
            var item = new CustomerDisplayItemViewModel(obj, AnyHaveImage(), _lookupService);
            _items.Add(item);
            AddItem(item);
            UpdateTotals();
        }

        /// <summary>
        /// Full rebuild: the image flag is computed once for all items, the list is replaced and
        /// handed to the subclass, then paid and remaining totals are updated. The single-item
        /// handlers update only the remaining total, not the paid total.
        /// </summary>
        void Refresh()
        {
            if (!_initialized)
            {
                return;
            }

            var anyHaveImage = AnyHaveImage();
            _items = _saleManager.Sale.Items.Select(i => new CustomerDisplayItemViewModel(i, anyHaveImage, _lookupService)).ToList();
            ShowItems(_items);
            UpdateTotalPaid();
            UpdateTotals();
        }

        void UpdateTotals()
        {
            // Shows the amount still owed. For example, a sale totalling 25.00 with 10.00 paid
            // shows 15.00.
            Total = (SaleCalculator.TotalAmount(_saleManager.Sale) - SaleCalculator.PaymentsTotal(_saleManager.Sale)).Format();
            // The suffix is empty only when the quantity sum is exactly 1, so a sum of 0 or 2 gets
            // "s".
            ItemTotal = $"{SaleCalculator.QuantitySum(_saleManager.Sale).ToStringTrimTrailingZerosV2()} item{(SaleCalculator.QuantitySum(_saleManager.Sale) == 1 ? string.Empty : "s")}";
        }

        void UpdateTotalPaid()
        {
            TotalPaid = SaleCalculator.PaymentsTotal(_saleManager.Sale).Format();
        }

        public virtual void HandleError()
        {
        }

        /// <summary>
        /// Returns early on a second call made without a Deinitialize in between, so each handler
        /// stays subscribed once.
        /// </summary>
        public virtual void Initialize()
        {
            if (_initialized)
            {
                return;
            }

            _initialized = true;

            _saleManager.SaleChanged += SaleManager_SaleChanged;
            _saleManager.ItemAdded += SaleManager_ItemAdded;
            _saleManager.ItemChanged += SaleManager_ItemChanged;
            _saleManager.ItemRemoved += SaleManager_ItemRemoved;
            _saleManager.NewSaleCreated += SaleManager_NewSaleCreated;
            _saleManager.SaleUpdated += SaleManager_SaleUpdated;
            _userSession.CurrentSessionChanged += UserSession_CurrentSessionChanged;

            Refresh();
        }

        /// <summary>
        /// In C#, removing a handler that was never added has no effect, so this can run before
        /// Initialize. Clearing the flag lets a later Initialize subscribe and refresh again.
        /// </summary>
        public virtual void Deinitialize()
        {
            _saleManager.SaleChanged -= SaleManager_SaleChanged;
            _saleManager.ItemAdded -= SaleManager_ItemAdded;
            _saleManager.ItemChanged -= SaleManager_ItemChanged;
            _saleManager.ItemRemoved -= SaleManager_ItemRemoved;
            _saleManager.NewSaleCreated -= SaleManager_NewSaleCreated;
            _saleManager.SaleUpdated -= SaleManager_SaleUpdated;
            _userSession.CurrentSessionChanged -= UserSession_CurrentSessionChanged;
            _initialized = false;
        }
    }
}
