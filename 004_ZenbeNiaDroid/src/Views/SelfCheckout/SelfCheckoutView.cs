/*
 * Runs the customer-facing self-checkout screen. Its parts are a RecyclerView cart, labels for the
 * total and item count, Pay, Clear Cart and Call Attendant buttons, a clickable idle overlay, and
 * a volume button. The presenter drives the cart through ItemAdded, ItemChanged, ItemRemoved,
 * SetSaleItems and ClearSaleItems. The view keeps _viewModels in step with the adapter and finds
 * each row by comparing SaleItem with ==. The screen closes through a MultiTapRecogniser on the
 * back button rather than on a single tap. The orientation is always FullSensor.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.CardView.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Droid.Views.SalesDialogs;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.SelfCheckout;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.ViewModel.SelfCheckout;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZXing.Common;
using Google.Android.Material.Button;
using Android.Content.PM;

namespace ZenbeNia.Droid.Views.SelfCheckout
{
    [ClearHistory]
    [Activity(Theme = "@style/ZenbeNiaTheme", LaunchMode = LaunchMode.SingleTask, WindowSoftInputMode = SoftInput.AdjustResize)]
    class SelfCheckoutView : ViewBaseWithScanning<ISelfCheckoutView>, ISelfCheckoutView
    {
        RecyclerView _items;
        FrameLayout _grdIdleScreen;
        TextView _txtIdleMessage;
        CachedImageView _imgIdleImage;
        ExtendedTextBlock _txtItemTotal;
        ExtendedTextBlock _txtItemCount;
        ExtendedButton _btnClearCart;
        ExtendedButton _btnCallAttendant;
        ExtendedTextBlock _txtEmptyPlaceholder;
        MaterialCardViewButton _btnPay;

        SelfServiceItemsAdapter _adapter;
        /// <summary>
        /// The icons the volume button cycles through, in order. Index 0 is shown first.
        /// </summary>
        private readonly int[] _volumeIcons = new[]
        {
            Resource.Drawable.outline_no_sound_24,
            Resource.Drawable.outline_volume_mute_24,
            Resource.Drawable.outline_volume_down_24,
            Resource.Drawable.outline_volume_up_24
        };
        private MaterialButton _volumeButton;
        private int _volumeIconIndex = 0;

        public override int LayoutId => Resource.Layout.view_selfcheckout;
        public ITextBlock ItemCount => _txtItemCount;
        public ITextBlock Total => _txtItemTotal;
        public IButton Pay => _btnPay;
        public IButton ClearCart => _btnClearCart;
        public IButton CallAttendant => _btnCallAttendant;
        public bool SaleItemsVisible
        {
            get { return _items.GetVisibility(); }
            set { _items.SetVisibility(value); }
        }

        public ITextBlock NoSaleItemsMessage => _txtEmptyPlaceholder;

        public event EventHandler CloseClicked;
        public event EventHandler IdleScreenClicked;

        public override void SetupViewInterface()
        {
            _items = FindViewById<RecyclerView>(Resource.Id.lsvItems);
            _grdIdleScreen = FindViewById<FrameLayout>(Resource.Id.grdIdleScreen);
            _txtIdleMessage = FindViewById<ExtendedTextBlock>(Resource.Id.txtIdleMessage);
            _imgIdleImage = FindViewById<CachedImageView>(Resource.Id.imgIdleImage);
            // Must be set before any URL reaches the image in ShowIdleScreen.
            _imgIdleImage.CollapseNoImage = true;
            _txtItemTotal = FindViewById<ExtendedTextBlock>(Resource.Id.txtItemTotal);
            _txtItemCount = FindViewById<ExtendedTextBlock>(Resource.Id.txtItemCount);
            _btnClearCart = FindViewById<ExtendedButton>(Resource.Id.btnClearCart);
            _btnCallAttendant = FindViewById<ExtendedButton>(Resource.Id.btnCallAttendant);
            _txtEmptyPlaceholder = FindViewById<ExtendedTextBlock>(Resource.Id.txtEmptyPlaceholder);
            _txtEmptyPlaceholder.BindVisibilityTo(FindViewById(Resource.Id.grdSaleitemsMessage));
            _btnPay = FindViewById<MaterialCardViewButton>(Resource.Id.btnPay);
            _btnPay.ButtonTextControl = FindViewById<TextView>(Resource.Id.txtPay);
            // EnabledChanged fires only on a change, so the explicit call after it sets the colour
            // for the starting state.
            _btnPay.EnabledChanged += (s, e) =>
            {
                UpdatePayButton();
            };
            UpdatePayButton();
            // Clickable lets the overlay receive taps, which are passed on to the
            // IdleScreenClicked event.
            _grdIdleScreen.Clickable = true;
            _grdIdleScreen.Click += (s, e) =>
            {
                IdleScreenClicked?.Invoke(this, EventArgs.Empty);
            };

            _adapter = new SelfServiceItemsAdapter();
            _items.SetLayoutManager(new LinearLayoutManager(this));
            _items.SetAdapter(_adapter);
            var btnBack = FindViewById(Resource.Id.btnBack);
            // Taps on the back button go to the recogniser. CloseClicked is raised only when the
            // recogniser invokes its callback, not on each tap.
            var tap = new Public.AppLogic.Controls.MultiTapRecogniser(5, 5, () =>
            {
                CloseClicked?.Invoke(this, EventArgs.Empty);
            });
            btnBack.Click += (s, e) =>
            {
                tap.Tap();
            };

            _volumeButton = FindViewById<MaterialButton>(Resource.Id.btnVolume);
            _volumeButton.Click += OnVolumeButtonClick;
        }

        protected override ScreenOrientation OverrideOrientation(ScreenOrientation oritentation)
        {
            // Ignores the requested orientation and always allows rotation in every direction.
            return ScreenOrientation.FullSensor;
        }

        private void OnVolumeButtonClick(object sender, EventArgs e)
        {
            // Cycles the index modulo the array length. For example, from index 3 the next value
            // is (3 + 1) % 4 = 0, which wraps back to the first icon.
            _volumeIconIndex = (_volumeIconIndex + 1) % _volumeIcons.Length;
            _volumeButton.SetIconResource(_volumeIcons[_volumeIconIndex]);
        }

        private void UpdatePayButton()
        {
            // Picks the active or inactive pay colour from the button's current Enabled state.
            if (_btnPay.Enabled)
            {
                _btnPay.CardBackgroundColor = this.GetColorFromResource(Resource.Color.selfcheckout_pay_button).ToColorStateList();
            }
            else
            {
                _btnPay.CardBackgroundColor = this.GetColorFromResource(Resource.Color.selfcheckout_pay_button_inactive).ToColorStateList();
            }
        }

        public void ClearSaleItems()
        {
            // Clears both collections together. Otherwise a later Find could match a row the
            // adapter no longer shows.
            _viewModels.Clear();
            _adapter.Clear();
        }

        /// <summary>
        /// Parallel to the adapter's items. It is used to map a SaleItem back to its row view model
        /// for updates, removals and scrolling.
        /// </summary>
        List<SelfCheckoutSaleItemViewModel> _viewModels = new List<SelfCheckoutSaleItemViewModel>();

        public void ItemAdded(SaleItem item)
        {
            // Each row view model receives the lookup service resolved from IoC when it is
            // created.
            var vm = new SelfCheckoutSaleItemViewModel(item, IoC.Resolve<ILookupService>());
            _viewModels.Add(vm);
            _adapter.Add(vm);
        }

        public void ItemChanged(SaleItem item)
        {
            // An item with no matching row is ignored, with no error.
            var vm = _viewModels.Find(vm => vm.SaleItem == item);
            if (vm != null)
                _adapter.NotifyItemChanged(vm);
        }

        public void ItemRemoved(SaleItem item)
        {
            var vm = _viewModels.Find(vm => vm.SaleItem == item);
            if (vm != null)
            {
                // Removes the row from the adapter and from the parallel list, so both stay
                // aligned.
                _adapter.Remove(vm);
                _viewModels.Remove(vm);
            }
        }

        public void SetSaleItems(SaleItem[] items)
        {
            _viewModels.Clear();
            // Builds a fresh view model for every item and drops the previous ones.
            // Array.ConvertAll throws ArgumentNullException when items is null.
            _viewModels.AddRange(Array.ConvertAll(items, item => new SelfCheckoutSaleItemViewModel(item, IoC.Resolve<ILookupService>())));
            _adapter.SetItems(_viewModels);
        }

        public void ScrollToItem(SaleItem item)
        {
            var vm = _viewModels.Find(vm => vm.SaleItem == item);
            var index = _adapter.IndexOf(vm);
            // Scrolls only when the adapter reports a non-negative position. This covers the case
            // where Find returned null for an item not in the cart.
            if (index >= 0)
            {
                _items.ScrollToPosition(index);
            }
        }

        public void ShowIdleScreen(string message, int backgroundColor, string backgroundImage)
        {
            // The overlay is shown first. The message is hidden when it is null or empty, and the
            // image URL is handed to the cached image view.
            _grdIdleScreen.SetVisibility(true);
            _txtIdleMessage.Text = message;
            _txtIdleMessage.SetVisibility(!string.IsNullOrEmpty(message));
            _imgIdleImage.SetUrl(backgroundImage);
        }

        public void HideIdleScreen()
        {
            // Hides only the overlay. Its message and image stay as set until the next
            // ShowIdleScreen.
            _grdIdleScreen.SetVisibility(false);
        }
    }
}
