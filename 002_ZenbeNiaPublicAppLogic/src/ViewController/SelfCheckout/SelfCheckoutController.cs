/*
 * Runs a self-checkout kiosk screen. A scanned barcode adds the first matching product, at its
 * price, to the current sale, and card payment through the EFTPOS service leads to the completion
 * screen once the sale is paid. ViewLoaded subscribes to sale, session, sign-in, sync and
 * interaction events, starts offline sign-in processing, sync and EFTPOS sales, and creates two
 * timers; ViewUnloaded removes those subscriptions and stops sync and both timers. The idle-screen
 * timer applies while the cart is empty and the order-timeout timer while it has items; both
 * restart on any interaction or scan. Kiosk settings are re-read after each sync, and every dialog
 * is pushed as a KioskMessageBoxController.
 */
using Polly.Timeout;
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Kiosk;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.SelfCheckout;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController.Kiosk;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings.Model;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Public.AppLogic.ViewController.SelfCheckout
{
    public class SelfCheckoutController
        : ViewControllerBase<ISelfCheckoutView>
        , IBarcodeScannerListener
    {
        private readonly ISyncService _syncService;
        private readonly ISaleManager _saleManager;
        private readonly IUserSession _userSession;
        private readonly ISignInManager _signInManager;
        private readonly ILookupService _lookupService;
        private readonly IPricingManager _pricingManager;
        private readonly IEftposService _eftposService;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private readonly IBarcodeScannerManager _barcodeScannerManager;
        private readonly IBeepPlayer _beepPlayer;

        /// <summary>
        /// Both timers are created in ViewLoaded. RestartTimers, HandleBarcode and ViewUnloaded use
        /// them, so those must not run before the view has loaded.
        /// </summary>
        private KioskTimer _idleScreenTimer;
        private KioskTimer _orderTimeoutTimer;
        /// <summary>
        /// Stays null until kiosk settings are found. Every read falls back to a default: 30 for
        /// the timers and dialogs, except 20 for the payment error dialog.
        /// </summary>
        private KioskSettings _kioskSettings;

        public SelfCheckoutController(
            IViewService viewService,
            IMessageBox messageBox,
            ISyncService syncService,
            ISaleManager saleManager,
            IUserSession userSession,
            ISignInManager signInManager,
            ILookupService lookupService,
            IPricingManager pricingManager,
            IEftposService eftposService,
            IExtendedSettingsHelper extendedSettingsHelper,
            IBarcodeScannerManager barcodeScannerManager,
            IBeepPlayer beepPlayer)
            : base(viewService, messageBox)
        {
            _syncService = syncService;
            _saleManager = saleManager;
            _userSession = userSession;
            _signInManager = signInManager;
            _lookupService = lookupService;
            _pricingManager = pricingManager;
            _eftposService = eftposService;
            _extendedSettingsHelper = extendedSettingsHelper;
            _barcodeScannerManager = barcodeScannerManager;
            _beepPlayer = beepPlayer;
        }

        #region IBarcodeScannerListener

        public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            // Timers restart and the idle screen is hidden before the lookup, so any scan wakes
            // the kiosk, even one that matches no product.
            UpdateUi(() =>
            {
                RestartTimers();
                View.HideIdleScreen();

                // Handle product barcodes
                var products = _lookupService.LookupProductCode(barcode) ?? Array.Empty<Product>();
                if (!products.Any())
                {
                    // Show error - product not found
                    ShowMessageBox(new KioskMessageBoxParams
                    {
                        Title = "Product Not Found",
                        Message = "The scanned barcode did not match any products.",
                        Icon = ButtonIcon.Error,
                        Button2Text = "OK",
                        Button2Timeout = 10,
                        Button1Visible = false
                    }); 
                    return;
                }

                // A null lookup result is treated as empty, and only the first matching product is
                // used. The view is not updated here; it relies on the sale manager's item events.
                var product = products.First();
                var price = _pricingManager.GetPrice(product);

                _saleManager.AddProduct(product, price);
            });
        }

        #endregion

        /// <summary>
        /// If the read fails, the previous settings are kept, so a failed read after a sync does
        /// not reset the kiosk to its defaults.
        /// </summary>
        protected void RefreshKioskSettings()
        {
            if (_extendedSettingsHelper.TryGetObject<KioskSettings>("Kiosk", out var settings))
            {
                _kioskSettings = settings;
            }
            
        }

        protected override void ViewLoaded()
        {
            RefreshKioskSettings();
            // Each of these subscriptions is removed in ViewUnloaded, so any handler added here
            // needs a matching removal there.
            _syncService.SyncCompleted += _syncService_SyncCompleted;
            _saleManager.SaleUpdated += SaleManager_SaleUpdated;
            _saleManager.ItemAdded += SaleManager_ItemAdded;
            _saleManager.ItemChanged += SaleManager_ItemChanged;
            _saleManager.ItemRemoved += SaleManager_ItemRemoved;
            _saleManager.NewSaleCreated += SaleManager_NewSaleCreated;
            _userSession.CurrentSessionCleared += UserSession_CurrentSessionCleared;
            _signInManager.OfflineCountChanged += _signInManager_OfflineCountChanged;
            ViewService.InterfaceInteractedWith += ViewService_InterfaceInteractedWith;

            _signInManager.StartOfflineSignInProcessing();
            _syncService.Start();
            // EFTPOS sales are started with the same OnPaymentAccepted callback that Pay uses.
            _eftposService.StartSales(OnPaymentAccepted);

            // The timers are built after RefreshKioskSettings so they pick up the configured
            // intervals. Their UiThreadRule conditions exclude each other on cart size, so at most
            // one applies at a time, and only while this view is current.
            _idleScreenTimer = new KioskTimer(View, _kioskSettings?.IdleScreenTimeout ?? 30)
            {
                Name = "IdleScreen",
                UiThreadRule = () => _saleManager.Sale.Items.Length == 0 && ViewService.CurrentView == View,
                Action = ShowIdleScreen
            };

            _orderTimeoutTimer = new KioskTimer(View, _kioskSettings?.OrderTimeoutWait ?? 30)
            {
                Name = "OrderTimeout",
                UiThreadRule = () => _saleManager.Sale.Items.Length > 0 && ViewService.CurrentView == View,
                Action = ShowOrderTimeout
            };

            RestartTimers();

            View.HideIdleScreen();

            // Handle Idle Screen Clicked
            View.IdleScreenClicked += (s, e) =>
            {
                View.HideIdleScreen();
                _idleScreenTimer.Restart();
            };

            View.SetSaleItems(_saleManager.Sale.Items);
            UpdateView();
            View.CloseClicked += (s, e) => Close();
            View.Pay.Clicked += (s, e) => Pay();
            View.ClearCart.Text = "Clear Cart";
            View.ClearCart.Clicked += (s, e) => ClearCart();

            // A sale that is already paid when the view loads goes straight to the completion
            // screen.
            if (_saleManager.State == SaleState.Paid)
            {
                PushViewController<SelfCheckoutCompleteController>(true);
            }

            View.NoSaleItemsMessage.Text = "Please Scan Your Items";
            View.CallAttendant.Clicked += CallAttendant_Clicked;
        }

        public override void ViewUnloaded()
        {
            _saleManager.SaleUpdated -= SaleManager_SaleUpdated;
            _saleManager.ItemAdded -= SaleManager_ItemAdded;
            _saleManager.ItemChanged -= SaleManager_ItemChanged;
            _saleManager.ItemRemoved -= SaleManager_ItemRemoved;
            _saleManager.NewSaleCreated -= SaleManager_NewSaleCreated;
            _userSession.CurrentSessionCleared -= UserSession_CurrentSessionCleared;
            _signInManager.OfflineCountChanged -= _signInManager_OfflineCountChanged;
            ViewService.InterfaceInteractedWith -= ViewService_InterfaceInteractedWith;
            _syncService.SyncCompleted -= _syncService_SyncCompleted;
            // Stops the sync service that ViewLoaded started, passing an empty string.
            _syncService.Stop("");
            _idleScreenTimer.Stop();
            _orderTimeoutTimer.Stop();

            base.ViewUnloaded();
        }

        private void CallAttendant_Clicked(object sender, EventArgs e)
        {
            // Only the Cancel button is shown; Button2 is hidden and has a no-op action.
            ShowMessageBox(new KioskMessageBoxParams
            {
                Title = "Waiting For Attendant",
                Icon = ButtonIcon.RaiseHand,
                Button2Action = () => { },
                Button1Text = "Cancel",
                Button1Color = Colors.Red,
                Button2Visible = false
            });
        }

        private void _syncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            RefreshKioskSettings();
        }

        private void Pay()
        {
            // Charges the amount still owing on the sale; the result is handled by
            // OnPaymentAccepted.
            _eftposService.Purchase(SaleCalculator.RemainingAmount(_saleManager.Sale), 0m, OnPaymentAccepted);
        }

        /// <summary>
        /// The beep plays before the UI work. The payment is then added and the sale state checked.
        /// Any state other than Paid, such as after a partial payment, shows an error dialog whose
        /// title includes the state.
        /// </summary>
        private void OnPaymentAccepted(EftposAmount amount)
        {
            _beepPlayer.PlayPositive(1);
            UpdateUi(() => 
            {
                _saleManager.AddEftposPayment(amount);

                if (_saleManager.State == SaleState.Paid)
                {
                    PushViewController<SelfCheckoutCompleteController>(true);
                }
                else
                {
                    // Show error - payment incomplete
                    ShowMessageBox(new KioskMessageBoxParams
                    {
                        Title = $"Payment Incomplete ({_saleManager.State})",
                        Message = "The payment was not completed successfully. Please try again or contact staff for assistance.",
                        Icon = ButtonIcon.Error,
                        Button2Text = "OK",
                        Button2Timeout = _kioskSettings?.DialogTimeout ?? 20,
                        Button1Visible = false
                    });
                }
            });
        }

        private void Close()
        {
            // Switches user when the sign-in manager allows it; otherwise this screen is simply
            // popped.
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
            // When the session is cleared, the kiosk returns to the sign-in screen.
            UpdateUi(PopToViewController<SignInController>);
        }

        private void SaleManager_NewSaleCreated(object sender, EventArgs e)
        {
            UpdateUi(() =>
            {
                // A new sale clears the item list before totals are recalculated.
                View.ClearSaleItems();
                UpdateView();
            });
        }

        private void SaleManager_ItemRemoved(SaleItem item)
        {
            UpdateUi(() =>
            {
                View.ItemRemoved(item);
                UpdateView();
            });
        }

        private void SaleManager_ItemChanged(SaleItem item)
        {
            UpdateUi(() =>
            {
                View.ItemChanged(item);
                UpdateView();
            });
        }

        private void SaleManager_SaleUpdated(object sender, EventArgs e)
        {
            UpdateUi(() =>
            {
                UpdateView();
            });
        }

        /// <summary>
        /// allowPrompts is not read here; the new item is added, scrolled into view, and the totals
        /// refreshed.
        /// </summary>
        private void SaleManager_ItemAdded(SaleItem item, bool allowPrompts)
        {
            UpdateUi(() =>
            {
                View.ItemAdded(item);
                View.ScrollToItem(item);
                UpdateView();
            });
        }

        private void UpdateView()
        {
            // Sums item quantities rather than counting lines. For example, lines with quantities
            // 2 and 3 give 5, which is passed to Pluralise; a total quantity of zero shows
            // Finance.Format(0) instead.
            var quantity = _saleManager.Sale.Items.Sum(i => i.Quantity);
            var total = SaleCalculator.TotalAmount(_saleManager.Sale);

            View.Total.Text = Finance.Format(total);
            View.Total.Visible = quantity > 0;
            
            if (quantity == 0)
            {
                View.ItemCount.Text = Finance.Format(0);
            }
            else
            {
                View.ItemCount.Text = quantity.Pluralise("item");
            }

            View.ClearCart.Visible = quantity > 0;

            // Pay is enabled only when the total is above zero, so an empty or zero-value sale
            // cannot be sent for payment.
            View.Pay.Enabled = total > 0;

            // This uses the number of lines, not the quantity, so a sale with lines whose
            // quantities sum to zero still shows its list.
            if (_saleManager.Sale.Items.Length == 0)
            {
                View.SaleItemsVisible = false;
                View.NoSaleItemsMessage.Visible = true;
            }
            else
            {
                View.SaleItemsVisible = true;
                View.NoSaleItemsMessage.Visible = false;
            }
        }

        private void _signInManager_OfflineCountChanged(object sender, EventArgs e)
        {
            // Resync as soon as we are back online
            _syncService.SyncNow(false);
        }

        private void ShowIdleScreen()
        {
            // With settings loaded, the configured background and image are shown with no text;
            // without them, a default prompt with background 0 and no image is used.
            if (_kioskSettings != null)
            {
                View.ShowIdleScreen(string.Empty, _kioskSettings.IdleBackground, _kioskSettings.IdleImageUrl);
            }
            else
            {
                View.ShowIdleScreen("Scan or Tap to Start", 0, null);
            }
        }

        private void ShowOrderTimeout()
        {
            UpdateUi(() =>
            {
                // Skipped when another view is on top or a dialog is already open, so timeout
                // prompts do not stack.
                if (ViewService.CurrentView != View || ViewService.CurrentDialog != null)
                {
                    return;
                }

                ShowMessageBox(new KioskMessageBoxParams
                {
                    Title = "Are You Still There?",
                    Icon = ButtonIcon.Clock,
                    Button2Text = "Yes",
                    Button2Color = Colors.Green,
                    Button2Icon = ButtonIcon.Tick,
                    Button2Action = RemoveAllCartItems,
                    Button1Text = "No",
                    Button1Color = Colors.Red,
                    Button1Icon = ButtonIcon.Trash,
                    Button1Timeout = _kioskSettings?.DialogTimeout ?? 30,
                    Button1TimeoutVisible = true,
                    Button1Beeps = 2,
                    Button1BeepsPositive = false
                });
            });
        }

        private void RemoveAllCartItems()
        {
            // Items are copied with ToList first, so the loop does not iterate the sale's item
            // array while RemoveItem is changing the sale.
            var items = _saleManager.Sale.Items.ToList();

            foreach (var item in items)
            {
                _saleManager.RemoveItem(item);
            }

            UpdateView();
        }

        protected void ShowMessageBox(KioskMessageBoxParams messageBoxParams)
        {
            // Every kiosk dialog goes through here as a pushed controller that carries its
            // parameters.
            PushViewController<KioskMessageBoxController>(vc => vc.Params = messageBoxParams, true);
        }

        private void ViewService_InterfaceInteractedWith(object sender, EventArgs e)
        {
            RestartTimers();
        }

        private void RestartTimers()
        {
            // Intervals are re-read before each restart, so settings refreshed by a sync take
            // effect at the next interaction.
            _idleScreenTimer.Interval = _kioskSettings?.IdleScreenTimeout ?? 30;
            _orderTimeoutTimer.Interval = _kioskSettings?.OrderTimeoutWait ?? 30;

            _idleScreenTimer.Restart();
            _orderTimeoutTimer.Restart();
        }

        private void ClearCart()
        {
            ShowMessageBox(new KioskMessageBoxParams
            {
                Title = "Clear Cart",
                Message = "Are you sure you want to clear all items from the cart?",
                Icon = ButtonIcon.Warning,
                Button2Text = "Clear Cart",
                Button1Action = RemoveAllCartItems,
                Button2Color = Colors.Red,
                Button2Icon = ButtonIcon.Trash,
                Button1Text = "Keep Items",
                Button2Action = () => { },
                Button1Timeout = _kioskSettings?.DialogTimeout ?? 30,
                Button1TimeoutVisible = true,
                Button1Icon = ButtonIcon.Cross,
                Button2Beeps = 2
            });
        }

        public override void ViewWillShow()
        {
            // The scanner runs only while this screen is showing: it starts here and stops in
            // ViewWillHide, in both cases before the base call.
            _barcodeScannerManager.StartSelectedScanner();
            base.ViewWillShow();
        }

        public override void ViewWillHide()
        {
            _barcodeScannerManager.StopSelectedScanner();
            base.ViewWillHide();
        }
    }
}
