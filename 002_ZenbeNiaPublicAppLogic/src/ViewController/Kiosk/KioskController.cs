/*
 * Drives the self-service kiosk sale screen. It shows the products, keeps the cart count, the
 * totals and the per-product counts in step with sale-manager events, and runs the pay flow.
 * ViewLoaded subscribes to every event and builds two timers, and ViewUnloaded removes the same
 * set, so the two must change together. Paying is a chain in which each step calls the next:
 * Pay_Clicked, EnsureOrderNumber, EnsureCustomerName (possibly through the input screen and
 * SetCustomerName), then ProcessPayment, which records the EFTPOS payment and pushes the complete
 * screen. Any interface interaction restarts both timers, and each finished sync reloads kiosk
 * settings and timer intervals.
 */
using Log = ZenbeNia.Public.AppLogic.Logging.LogManager;

namespace ZenbeNia.Public.AppLogic.ViewController.Kiosk
{
    using Sync;
    using View.Kiosk;
    using Helpers;
    using Hardware;
    using Products;
    using AppLogic.Settings;
    using SaleManager;
    using UserSession;
    using Public.Logic;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Model.Service;
    using Public.Model;
    using Stores;
    using AppLogic.Kiosk;
    using Public.Model.Settings.Model;

    public class KioskController : KioskControllerBase<IKioskView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ISyncService _syncService;
        private readonly IStoreManager _storeManager;
        private readonly IPricingManager _pricingManager;
        private readonly IUserSession _userSession;
        private readonly ISignInManager _signInManager;
        private readonly IEftposService _eftposService;
        private readonly ISystemSettings _systemSettings;
        private readonly ILookupService _lookupService;
        private readonly IOrderNumberManager _orderNumberManager;
        private readonly Logging.ILogger _log = Log.Get<KioskController>();

        private KioskTimer _idleScreenTimer;
        private KioskTimer _orderTimeoutTimer;
        /// <summary>
        /// Set by SetCustomerName from the input screen and handed to KioskCompleteController in
        /// ProcessPayment.
        /// </summary>
        private string _customerName;

        public bool CanPopToDashboard { get; internal set; }

        public KioskController(Platform.IViewService viewService,
            Platform.IMessageBox messageBox,
            ISaleManager saleManager,
            ISyncService syncService,
            IStoreManager storeManager,
            IPricingManager pricingManager,
            IUserSession userSession,
            ISignInManager signInManager,
            IEftposService eftposService,
            ISystemSettings systemSettings,
            ILookupService lookupService,
            IExtendedSettingsHelper extendedSettingsHelper,
            IOrderNumberManager orderNumberManager) : base(
                viewService,
                messageBox,
                saleManager,
                extendedSettingsHelper)
        {
            _saleManager = saleManager;
            _syncService = syncService;
            _storeManager = storeManager;
            _pricingManager = pricingManager;
            _userSession = userSession;
            _signInManager = signInManager;
            _eftposService = eftposService;
            _systemSettings = systemSettings;
            _lookupService = lookupService;
            _orderNumberManager = orderNumberManager;
        }

        protected override void ViewLoaded()
    {
        _syncService.SyncCompleted += SyncService_SyncCompleted;
        _saleManager.SaleChanged += _saleManager_SaleChanged;
        _saleManager.SaleUpdated += _saleManager_SaleUpdated;
        _saleManager.ItemAdded += SaleManager_ItemAdded;
        _saleManager.ItemChanged += SaleManager_ItemChanged;
        _saleManager.ItemRemoved += SaleManager_ItemRemoved;
        _saleManager.NewSaleCreated += SaleManager_NewSaleCreated;
        _userSession.CurrentSessionCleared += UserSession_CurrentSessionCleared;
        _syncService.CurrentSessionFailedAuth += _syncService_CurrentSessionFailedAuth;
        _signInManager.OfflineCountChanged += _signInManager_OfflineCountChanged;
        ViewService.InterfaceInteractedWith += ViewService_InterfaceInteractedWith;
        // Offline sign-in processing starts before the sync service, and OfflineCountChanged later
        // asks that service for an immediate sync.
        _signInManager.StartOfflineSignInProcessing();
        _syncService.Start();

        View.ProductClicked += View_ProductClicked;
        View.CloseClicked += View_CloseClicked;
        View.Cart.Clicked += Cart_Clicked;
        View.Pay.Clicked += Pay_Clicked;
        View.IdleScreenClicked += View_IdleScreenClicked;

        // Its rule allows the idle screen only while the cart is empty and this view is the
        // current dialog, so it never fires over the cart, options or message screens.
        _idleScreenTimer = new KioskTimer(View, KioskSettings.IdleScreenTimeout)
        {
            Name = "IdleScreen",
            UiThreadRule = () => _saleManager.Sale.Items.Length == 0 && ViewService.CurrentDialog == View,
            Action = ShowIdleScreen
        };

        // This is the counterpart of the idle timer: it prompts only while the cart holds items
        // and this view is on top.
        _orderTimeoutTimer = new KioskTimer(View, KioskSettings.OrderTimeout)
        {
            Name = "OrderTimeout",
            UiThreadRule = () => _saleManager.Sale.Items.Length > 0 && ViewService.CurrentDialog == View,
            Action = ShowOrderTimeout
        };

        // Fills the product buttons and cart state once; later refreshes come from sync and sale
        // events.
        RefreshProducts();
        UpdateCart();
    }

    private void View_CloseClicked(object sender, EventArgs e)
    {
        Close();
    }

    private void Cart_Clicked(object sender, EventArgs e)
    {
        PushViewController<KioskCartController>(true);
    }

    private void _signInManager_OfflineCountChanged(object sender, EventArgs e)
    {
        _syncService.SyncNow(false);
    }

    private void _syncService_CurrentSessionFailedAuth()
    {
        View.UpdateUi(_userSession.ClearAndRemoveCurrentSession);
    }

    private void ShowOrderTimeout()
    {
        UpdateUi(delegate
        {
            // Checked again inside UpdateUi because another dialog may have been pushed between
            // the timer firing and this code running.
            if (ViewService.CurrentDialog != View)
                return;

            // Button1 ("No") shows a visible countdown of OrderTimeoutWait, and Button2 ("Yes") is
            // wired to RemoveAllCartItems.
            var p = new KioskMessageBoxParams
            {
                Title = "Are You Still There?",
                Icon = Controls.ButtonIcon.Clock,
                Button2Text = "Yes",
                Button1Text = "No",
                Button2Action = RemoveAllCartItems,
                Button1Timeout = KioskSettings.OrderTimeoutWait,
                Button1TimeoutVisible = true
            };

            ShowMessageBox(p);
        });
    }

    public override void ViewWillShow()
    {
        base.ViewWillShow();
        // Every return to this screen restarts both inactivity timers from zero.
        RestartTimers();
    }

    private void RestartTimers()
    {
        _orderTimeoutTimer.Restart();
        _idleScreenTimer.Restart();
    }

    public override void ViewWillHide()
    {
        base.ViewWillHide();
        // Only the order timer is stopped here. The idle timer keeps running, but its rule
        // requires this view to be the current dialog.
        _orderTimeoutTimer.Stop();
    }

    private void Pay_Clicked(object sender, EventArgs e)
    {
        // A zero or negative total, such as a fully discounted cart, skips the order number, name
        // and EFTPOS steps and goes straight to the complete screen.
        if (_saleManager.Sale.TotalAmountWithDiscount() <= 0)
        {
            PushViewController<KioskCompleteController>(true);
            return;
        }

        EnsureOrderNumber();
    }

    private void EnsureOrderNumber()
    {
        // With order numbers enabled, ForceOrderNumberAsync runs as a UI task with progress and
        // failure messages, and EnsureCustomerName is passed as the next step of the chain.
        if (KioskSettings.GetSetting(KioskSettingsFlags.OrderNumbers))
        {
            RunAsyncUiTask(
                _orderNumberManager.ForceOrderNumberAsync,
                "Getting Order Number",
                "Failed To Get Order Number",
                null,
                EnsureCustomerName,
                true);
        }
        else
        {
            EnsureCustomerName();
        }
    }

    private void EnsureCustomerName()
    {
        // Name capture is handed to KioskInputController, and its Complete callback
        // SetCustomerName resumes the chain. No Cancel callback is set, so cancelling the input
        // ends the pay flow without a payment.
        if (KioskSettings.GetSetting(KioskSettingsFlags.CustomerName))
        {
            ShowInput(new KioskInputParams
            {
                Complete = SetCustomerName,
                Title = "Please Enter Your Name",
                AllowEmpty = false,
                MinLength = 1,
                MaxLength = 30,
                EmptyValueErrorMessage = "Please enter your name.",
                KeyboardType = Controls.TextBoxKeyboard.Qwerty
            });
        }
        else
        {
            ProcessPayment();
        }
    }

    private void SetCustomerName(string name)
    {
        _customerName = name;
        ProcessPayment();
    }

    private void ProcessPayment()
    {
        // The total is recomputed here rather than passed in from Pay_Clicked, so it reflects the
        // sale as it is when the terminal is started.
        var total = _saleManager.Sale.TotalAmountWithDiscount();

        _eftposService.Purchase(total, 0, adr =>
        {
            // The purchase callback goes through UpdateUi before it touches the sale and pushes a
            // view. The payment is recorded with adr.Total from the terminal result, not with the
            // requested total.
            UpdateUi(() =>
            {
                _saleManager.AddPayment(Payment.Eftpos(adr.Total, adr.Reference));

                PushViewController<KioskCompleteController>(vc =>
                {
                    vc.CustomerName = _customerName;
                }, true);
            });
        }, false);
    }

    private void Close()
    {
        // When the sign-in manager allows a user switch, closing switches users instead of popping
        // this screen.
        if (_signInManager.CanSwitch)
        {
            _signInManager.Switch();
        }
        else
        {
            PopViewController();
        }
    }

    private void UserSession_CurrentSessionCleared(object sender, EventArgs e)
    {
        // Any session clear returns the navigation stack to the sign-in screen, on the UI thread.
        UpdateUi(PopToViewController<SignInController>);
    }

    private void View_ProductClicked(Product product)
    {
        // Quantities are summed over every cart line for the product, so split lines count
        // together: lines of 4 and 5 give 9, and the next tap is refused.
        var currentQty = _saleManager.Sale.Items.Where(i => i.ProductId == product.Id).Sum(i => i.Quantity);
        
        if(currentQty >= 9)
        {
            var messageParams = KioskMessageBoxParams.PositiveOnly(
                    "Cannot add more than 9 of this item to a cart.", 
                    15,
                    Controls.ButtonIcon.Info, 
                    "Ok");

            ShowMessageBox(messageParams);

            return;
        }

        // The product is added at its Retail price. Option selection follows in
        // SaleManager_ItemAdded.
        _saleManager.AddProduct(
            product,
            product.Retail,
            null,
            false,
            true);
    }

    public override void ViewUnloaded()
    {
        base.ViewUnloaded();

        // These removals must match the subscriptions in ViewLoaded one for one.
        _syncService.SyncCompleted -= SyncService_SyncCompleted;
        _saleManager.SaleChanged -= _saleManager_SaleChanged;
        _saleManager.SaleUpdated -= _saleManager_SaleUpdated;
        _saleManager.ItemAdded -= SaleManager_ItemAdded;
        _saleManager.ItemChanged -= SaleManager_ItemChanged;
        _saleManager.ItemRemoved -= SaleManager_ItemRemoved;
        _saleManager.NewSaleCreated -= SaleManager_NewSaleCreated;
        _userSession.CurrentSessionCleared -= UserSession_CurrentSessionCleared;
        _syncService.CurrentSessionFailedAuth -= _syncService_CurrentSessionFailedAuth;
        _signInManager.OfflineCountChanged -= _signInManager_OfflineCountChanged;
        ViewService.InterfaceInteractedWith -= ViewService_InterfaceInteractedWith;

        View.ProductClicked -= View_ProductClicked;
        View.IdleScreenClicked -= View_IdleScreenClicked;
        View.CloseClicked -= View_CloseClicked;
        View.Cart.Clicked -= Cart_Clicked;
        View.Pay.Clicked -= Pay_Clicked;

        // Sync stops with the view, and ViewLoaded starts it again on the next load.
        _syncService.Stop("View Unloaded");

        _orderTimeoutTimer.Stop();
        _idleScreenTimer.Stop();

        // If the sale is already in the Paid state when the view unloads, the complete screen is
        // still pushed.
        if (_saleManager.State == SaleState.Paid)
            PushViewController<KioskCompleteController>(true);
    }

    private void View_IdleScreenClicked(object sender, EventArgs e)
    {
        // Tapping the idle screen hides it and restarts only the idle timer.
        View.HideIdleScreen();
        _idleScreenTimer.Restart();
    }

    private void SaleManager_NewSaleCreated(object sender, EventArgs e)
    {
        _idleScreenTimer.Restart();
    }

    private void SyncService_SyncCompleted(object sender, Sync.SyncCompleteEventArgs e)
    {
        // Products are redrawn only when this sync changed products or categories, while kiosk
        // settings are reloaded on every sync.
        if (e.Products || e.ProductCategories)
            UpdateUi(RefreshProducts);

        RefreshKioskSettings();
        // New intervals are copied onto the existing timers, so changed timeouts take effect
        // without rebuilding the timers.
        _orderTimeoutTimer.Interval = KioskSettings.OrderTimeout;
        _idleScreenTimer.Interval = KioskSettings.IdleScreenTimeout;
    }

    private void SaleManager_ItemRemoved(SaleItem obj)
    {
        UpdateUi(UpdateCart);
    }

    private void SaleManager_ItemChanged(SaleItem obj)
    {
        UpdateUi(UpdateCart);
    }

    private void SaleManager_ItemAdded(SaleItem item, bool allowPrompts)
    {
       UpdateUi(() =>
        {
            UpdateCart();
            var product = _lookupService.LookupProductSafe(item.ProductId);
            HandleItemOptions(item, product);
        });
    }

    private void HandleItemOptions(SaleItem item, Product product)
    {
        // The options screen opens only when the lookup service finds an options product for the
        // item; otherwise adding the item needs no further step.
        if (_lookupService.GetOptionsProduct(item) == null) return;
        PushViewController<KioskOptionsController>(vc => {
            vc.SaleItem = item;
            vc.Product = product;
        }, true);
    }

    /// <summary>
    /// Holds one per-product quantity row that UpdateTotals builds and sends to the product
    /// buttons.
    /// </summary>
    private class ProductTotal
    {
        public int ProductId { get; set; }
        public decimal Quantity { get; set; }
    }

    private void _saleManager_SaleUpdated(object sender, EventArgs e)
    {
        UpdateUi(UpdateCart);
    }

    private void _saleManager_SaleChanged(object sender, EventArgs e)
    {
        UpdateUi(UpdateCart);
    }

    private void UpdateCart()
    {
        // Counts units, not lines: lines of 3 and 1 show 4 items. The count label, Cart and Pay
        // are enabled only when this is above zero.
        var itemCount = _saleManager.Sale.Items.Sum(i => i.Quantity);

        View.ItemCount.Text = itemCount.Pluralise("item", true, true);
        View.ItemCount.Visible = itemCount > 0;
        View.Cart.Enabled = itemCount > 0;
        View.Pay.Enabled = itemCount > 0;

        View.Total.Text = _saleManager.Sale.TotalAmountWithDiscount().Format();

        UpdateTotals();
    }

    /// <summary>
    /// Holds the totals sent to the view on the last UpdateTotals call, kept so that products that
    /// leave the cart can be reset to zero.
    /// </summary>
    private List<ProductTotal> _oldProductTotal = new List<ProductTotal>();

    private void UpdateTotals()
    {
        // Sums quantity per product id. A null sale or a null item list yields an empty list.
        var productTotals = _saleManager.Sale?.Items?.Select(i => new
        {
            i.ProductId,
            i.Quantity
        }).GroupBy(i => i.ProductId).Select(i => new ProductTotal
        {
            ProductId = i.Key,
            Quantity = i.Sum(ii => ii.Quantity)
        }).ToList() ?? new List<ProductTotal>();

        // Products shown last time but absent now get a zero row, so their button total is
        // cleared. For example, previous {5: 2, 7: 1} and current {5: 3} send {5: 3, 7: 0}.
        var missingOldProductTotals = _oldProductTotal
            .Where(i => productTotals.FirstOrDefault(ii => ii.ProductId == i.ProductId) == null)
            .Select(i => new ProductTotal
            {
                ProductId = i.ProductId,
                Quantity = 0
            });

        // Keys cannot clash, because the zero rows cover only ids that are missing from
        // productTotals.
        View.UpdateButtonsTotal(productTotals.Union(missingOldProductTotals).ToDictionary(d => d.ProductId, d => d.Quantity));
        // Stored as the baseline for the next call.
        _oldProductTotal = productTotals;
    }

    private void RefreshProducts()
    {
        View.ProductButtonMinWidth = KioskSettings.ProductButtonMinWidth;

        try
        {
            // Only products that are not deleted and are set to show for the current store are
            // offered. Any exception is logged rather than raised.
            View.ShowProductButtons(
                _pricingManager,
                _syncService.GetAllProducts()
                    .Where(p => !p.Deleted && p.ShowOnSaleScreen(_storeManager.CurrentStoreId))
                    .ToArray(),
                _syncService.ProductCategories);
        }
        catch (Exception e)
        {
            _log.Exception("Failed to show products", e);
        }
    }

    private void ShowIdleScreen()
    {
        UpdateUi(() =>
        {
            // With no IdleImageUrl configured, the timer still fires but no idle screen is shown.
            if (!string.IsNullOrEmpty(KioskSettings.IdleImageUrl))
                View.ShowIdleScreen(KioskSettings.IdleImageUrl, KioskSettings.IdleBackground);
        });
    }

    private void ViewService_InterfaceInteractedWith(object sender, EventArgs e)
    {
        // Any interaction anywhere in the interface restarts both timers, which keeps the idle and
        // order prompts away while the customer is active.
        RestartTimers();
    }
}
}
