/*
 * Android implementation of the view service: it maps controller types to full-screen activity or
 * dialog view types, decides how each controller is displayed, and supplies platform pickers and
 * prompts. ShowView picks a dialog fragment (ShowDialog) or an activity (ShowActivity) for a
 * controller, and views later call GetController, which reverse-maps their own type to a
 * controller type and looks for that controller in the view stack. The static IsNavigating flag is
 * raised whenever a view is started and lowered here only when starting fails. _currentDialog is
 * shared by the selector and text-entry methods and is cleared by their dismiss and button
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Wrapper;
using ZenbeNia.Droid.Views;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Droid.Views.Kiosk;
using ZenbeNia.Droid.Views.SelfCheckout;
using ZenbeNia.Droid.Views.SalesDialogs;
using ZenbeNia.Droid.Views.SalesDialogs.CashDrawer;
using ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess;
using ZenbeNia.Droid.Views.Tables;
using ZenbeNia.Droid.Views.Tablet;
using ZenbeNia.Droid.Views.Tablet.Sales;
using ZenbeNia.Droid.Views.Tablet.Sales.CashDrawer;
using ZenbeNia.Droid.Views.Tablet.Sales.RefundProcess;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using ZenbeNia.Public.AppLogic.ViewController.Kiosk;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.CashDrawer;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using PaymentController = ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentController;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewController.SelfCheckout;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Tables;
using ZenbeNia.Public.AppLogic.ViewController.Settings;

namespace ZenbeNia.Droid.Platform
{
    public class ViewService : ViewServiceBase
    {
        /// <summary>
        /// Resolved lazily on first access, so IoC must already hold an IViewService registration
        /// by then; if that registration is not a ViewService, the first access throws.
        /// </summary>
        internal static Lazy<ViewService> Instance { get; } = new Lazy<ViewService>(() => IoC.Resolve<IViewService>() as ViewService ?? throw new Exception("IoC not set up for View Service"));
        /// <summary>
        /// Set to true by ShowActivity and ShowDialog before a view starts; this class resets it to
        /// false only when showing fails.
        /// </summary>
        internal static bool IsNavigating { get; set; }

        private readonly Public.AppLogic.Logging.ILogger _log = Public.AppLogic.Logging.LogManager.Get<ViewService>();
        private readonly IDeviceInfo _deviceInfo;
        private readonly IMessageBox _messageBox;
        private readonly ISystemSettings _systemSettings;
        /// <summary>
        /// Holds the object for the open bottom sheet or text-entry dialog, or null once a handler
        /// clears it; exposed through CurrentDialog.
        /// </summary>
        private object _currentDialog;
        /// <summary>
        /// Controller type to activity type for full-screen views; ActivityLookup uses it when no
        /// phone-specific entry applies.
        /// </summary>
        private readonly Dictionary<Type, Type> _activities = new Dictionary<Type, Type>();
        /// <summary>
        /// Phone-only activity overrides, checked before _activities when the device is a phone.
        /// </summary>
        private readonly Dictionary<Type, Type> _phoneActivities = new Dictionary<Type, Type>();
        /// <summary>
        /// Controller type to dialog view type, checked by ShowView before any activity lookup.
        /// </summary>
        private readonly Dictionary<Type, Type> _dialogLookup = new Dictionary<Type, Type>();

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each controller may appear once per map. A
        /// controller may still sit in two maps, as SalesController does. GetControllerType returns
        /// the first key it finds for a view, so a view reached from two controllers resolves to
        /// only one of them.
        /// </summary>
        public ViewService(IDeviceInfo deviceInfo, IMessageBox messageBox, ISystemSettings systemSettings) : base(systemSettings)
        {
            _deviceInfo = deviceInfo;
            _messageBox = messageBox;
            _systemSettings = systemSettings;

            // Full screen activities
            _activities.Add(typeof(SetupController), typeof(SetupView));
            _activities.Add(typeof(SignInController), typeof(SignInView));


            // dialogs
            _dialogLookup.Add(typeof(HardwareSettingsController), typeof(HardwareSettingsView));

            // Full screen activities
            _activities.Add(typeof(DashboardController), typeof(DashboardView));
            
            // Table screens
            _activities.Add(typeof(TableRecallController), typeof(TableRecallView));

            _dialogLookup.Add(typeof(TableItemTransferController), typeof(TableItemTransferView));

            _dialogLookup.Add(typeof(TableOverviewController), typeof(TableOverviewView));

            // Sales screen
            _phoneActivities.Add(typeof(SalesController), typeof(SalesPhoneView));
            // Phones get SalesPhoneView through _phoneActivities; every other device falls back to
            // SalesTabletView.
            _activities.Add(typeof(SalesController), typeof(SalesTabletView));

            _dialogLookup.Add(typeof(SaleNoteController), typeof(NotesView));
            _dialogLookup.Add(typeof(RecommendationsController), typeof(RecommendationsView));
            _dialogLookup.Add(typeof(RecallController), typeof(RecallView));
            _dialogLookup.Add(typeof(RecallSelectSaleController), typeof(RecallSelectSaleView));
            _dialogLookup.Add(typeof(AddCustomerToSaleController), typeof(AddCustomerToSaleView));
            _dialogLookup.Add(typeof(SyncQueueController), typeof(SyncQueueView));
            _dialogLookup.Add(typeof(ChangeSaleDiscountController), typeof(ChangeSaleDiscountView));

            _dialogLookup.Add(typeof(KitchenPrintController), typeof(KitchenPrintView));

            _dialogLookup.Add(typeof(ItemSplitController), typeof(ItemSplitView));

            _dialogLookup.Add(typeof(ViewPaymentsController), typeof(ViewPaymentsView));

            _dialogLookup.Add(typeof(CashInOutController), typeof(CashInOutView));
            _dialogLookup.Add(typeof(CashOutController), typeof(CashOutView));
            _dialogLookup.Add(typeof(SaleParkedController), typeof(SaleParkedView));

            _dialogLookup.Add(typeof(EcommerceController), typeof(EcommerceView));

            _dialogLookup.Add(typeof(CustomerInfoController), typeof(CustomerInfoView));
            _dialogLookup.Add(typeof(ProductInfoController), typeof(ProductInfoView));
            _dialogLookup.Add(typeof(DenominationCalculatorController), typeof(DenominationView));
            _dialogLookup.Add(typeof(StockTakeController), typeof(StockTakeView));

            _dialogLookup.Add(typeof(OpenRegisterController), typeof(StartCashDrawerBalanceView));
            _dialogLookup.Add(typeof(CloseRegisterController), typeof(FinishCashDrawerBalanceView));

            _dialogLookup.Add(typeof(CashDrawerStatusController), typeof(CashDrawerStatusView));

            // payment process
            _dialogLookup.Add(typeof(PaymentController), typeof(PaymentView));
            _dialogLookup.Add(typeof(PaymentReceivedController), typeof(PaymentReceivedView));
            _dialogLookup.Add(typeof(PaymentGiveChangeController), typeof(PaymentGiveChangeView));
            _dialogLookup.Add(typeof(CardActivationController), typeof(CardActivationView));

            // refund process
            _dialogLookup.Add(typeof(RefundController), typeof(RefundView));
            _dialogLookup.Add(typeof(RefundPaymentController), typeof(RefundPaymentView));
            _dialogLookup.Add(typeof(RefundCompleteController), typeof(RefundCompleteView));
            // CardActivationView is shared with CardActivationController, so the reverse lookup in
            // GetControllerType can return only one of these two controllers for it.
            _dialogLookup.Add(typeof(CardRefundController), typeof(CardActivationView));

            // product options
            _dialogLookup.Add(typeof(ChangeQuantityController), typeof(ChangeQuantityView));
            _dialogLookup.Add(typeof(ChangePriceController), typeof(ChangePriceView));
            _dialogLookup.Add(typeof(ChangeItemDiscountController), typeof(ChangeDiscountView));
            _dialogLookup.Add(typeof(OptionsController), typeof(OptionsView));
            _dialogLookup.Add(typeof(Options2Controller), typeof(Options2View));

            // kiosk
            _activities.Add(typeof(KioskController), typeof(KioskView));
            _dialogLookup.Add(typeof(KioskMessageBoxController), typeof(KioskMessageBoxView));

            // self checkout
            _activities.Add(typeof(SelfCheckoutController), typeof(SelfCheckoutView));
            _dialogLookup.Add(typeof(SelfCheckoutCompleteController), typeof(SelfCheckoutCompleteView));

            // terminal
            _activities.Add(typeof(TerminalController), typeof(TerminalView));
        }

        /// <summary>
        /// Checks the session against three predicates in order, sales, then dashboard, then
        /// sign-in, and the first that matches wins. Each branch clears the view stack before
        /// pushing so the chosen screen starts a fresh stack. If none matches, the base class
        /// chooses the first view.
        /// </summary>
        public override void PushFirstView()
        {
            var usession = IoC.Resolve<IUserSession>();

            if (SignInController.WillPushToSales(usession))
            {
                ReverseClearViewStack();
                ViewControllerCoodinator.PushToSales(this, _systemSettings, true);
            }
            else if (SignInController.WillPushToDashboard(usession))
            {
                ReverseClearViewStack();
                PushViewController<DashboardController>();
            }
            else if (SetupController.WillPushToSignIn(usession))
            {
                ReverseClearViewStack();
                PushViewController<SignInController>();
            }
            else
            {
                base.PushFirstView();
            }
        }

        /// <summary>
        /// When the target controller is not on the stack, there is nothing to pop back to, so the
        /// stack is cleared and a new instance of that controller is pushed instead.
        /// </summary>
        public override void PopToView<TViewController>()
        {
            NavigatingClickPrevention.SetLatestAction();
            if (!ViewStackContains<TViewController>())
            {
                ReverseClearViewStack();
                PushViewController<TViewController>();
                return;
            }

            base.PopToView<TViewController>();
        }

        /// <summary>
        /// Returns the phone view when the device is a phone and one is registered, otherwise the
        /// general activity, otherwise null. Example: SalesController gives SalesPhoneView on a
        /// phone and SalesTabletView elsewhere; DashboardController gives DashboardView on both,
        /// because it has no phone entry.
        /// </summary>
        private Type ActivityLookup<TViewController>()
        {
            var t = typeof(TViewController);

            // Lookup phone views, then fall back to the generic one if not found (this way all screens don't need to be duplicated)
            if (_deviceInfo.IsPhone && _phoneActivities.TryGetValue(t, out var type))
            {
                return type;
            }

            if (_activities.TryGetValue(t, out type))
            {
                return type;
            }

            return null;
        }

        /// <summary>
        /// While the app is in the background the push is logged and dropped. The base push is
        /// never called, so controllerCreated never runs.
        /// </summary>
        public override void PushViewController<T>(Action<T> controllerCreated, bool animated = true)
        {
            if (!AndroidApplication.Foreground)
            {
                _log.Info("Skipping push view controller due to background state: {0}", typeof(T).Name);
                return;
            }

            NavigatingClickPrevention.SetLatestAction();
            base.PushViewController(controllerCreated, animated);
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins. Dynamic and tabbed dynamic
        /// controllers match by exact type or subclass. SplitButtons and Qr controllers match only
        /// as subclasses. The web browser, barcode entry and generic list views match by
        /// interface-based base type. _dialogLookup matches the exact runtime type. Only then is an
        /// activity looked up, and that lookup keys on the type argument T rather than the runtime
        /// type.
        /// </summary>
        public override void ShowView<T>(T viewController, bool animated)
        {
            var controller = viewController.GetType();

            try
            {
                if (controller == typeof(DynamicViewController) || controller.IsSubclassOf(typeof(DynamicViewController)))
                {
                    ShowDialog(viewController, typeof(DynamicView));
                }
                else if (controller == typeof(DynamicTabbedViewController) || controller.IsSubclassOf(typeof(DynamicTabbedViewController)))
                {
                    ShowDialog(viewController, typeof(DynamicTabbedView));
                }
                else if (controller.IsSubclassOf(typeof(SplitButtonsController)))
                {
                    ShowDialog(viewController, typeof(SplitButtonsView));
                }
                else if (controller.IsSubclassOf(typeof(ViewControllerBase<IQrView>)))
                {
                    ShowDialog(viewController, typeof(QrView));
                }
                else if (viewController is ViewControllerBase<IWebBrowserView>)
                {
                    ShowDialog(viewController, typeof(WebBrowserView));
                }
                else if (viewController is ViewControllerBase<IBarcodeEntryView>)
                {
                    ShowDialog(viewController, typeof(BarcodeEntryView));
                }
                else if (viewController is ViewControllerBase<IGenericListView>)
                {
                    ShowDialog(viewController, typeof(GenericListView));
                }
                else if (_dialogLookup.ContainsKey(controller))
                {
                    ShowDialog(viewController, _dialogLookup[controller]);
                }
                else
                {
                    var viewType = ActivityLookup<T>();

                    // A controller with no registered view shows a message box instead of
                    // navigating, and IsNavigating stays unchanged.
                    if (viewType == null)
                    {
                        _messageBox.ShowMessage("Navigation error", "View does not exist for controller: " + viewController.GetType());
                    }
                    else
                    {
                        ShowActivity<T>(viewType);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one rethrown by ShowDialog, ends here: the message is
                // shown to the user, the flag is lowered, and the exception does not reach the
                // caller.
                _messageBox.ShowMessage("Navigation error", ex.Message);
                IsNavigating = false;
            }
        }

        /// <summary>
        /// Starts the activity from the current activity.
        /// </summary>
        private void ShowActivity<T>(Type viewType)
        {
            IsNavigating = true;

            var intent = new Intent(ViewBase.Current, viewType);
            // A view type marked with ClearHistoryAttribute clears the Android task through the
            // intent flags, and ReverseClearViewStack(1) is applied to the controller stack so the
            // two stay in line.
            if (Attribute.IsDefined(viewType, typeof(ClearHistoryAttribute)))
            {
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                ReverseClearViewStack(1);
            }

            ViewBase.Current.StartActivity(intent);
        }

        /// <summary>
        /// The view type needs a parameterless constructor and must derive from DialogViewBase,
        /// otherwise CreateInstance or the cast throws. The current activity must be a
        /// FragmentActivity. The fragment is tagged with the view's full type name.
        /// </summary>
        private void ShowDialog<T>(T viewController, Type viewType)
        {
            IsNavigating = true;

            try
            {
                var dlg = (DialogViewBase)Activator.CreateInstance(viewType);
                dlg.SetController(viewController);
                dlg.Show(((AndroidX.Fragment.App.FragmentActivity)ViewBase.Current).SupportFragmentManager, dlg.GetType().ToString());
            }
            catch (Exception ex)
            {
                // The error is logged and the flag lowered before rethrowing, so ShowView's catch
                // reports it to the user.
                _log.Exception("Show dialog error", ex);
                IsNavigating = false;
                throw;
            }
            finally
            {
                // Runs whether or not the dialog was shown, so the navigation is recorded on both
                // paths.
                NavigatingClickPrevention.SetLatestAction();
            }
        }

        /// <summary>
        /// Uses the icon sheet only when every action has an icon and there are at most seven.
        /// Example: seven icon actions give the icon sheet, while eight, or any action without an
        /// icon, give the list sheet. An empty list satisfies both tests and also gets the icon
        /// sheet.
        /// </summary>
        public override void ShowSelector(string title, IEnumerable<ContextMenuItem> actions, bool canCancel, Action cancel = null)
        {
            if (actions.All(a => a.Icon.HasValue) && actions.Count() < 8)
            {
                // The dismiss callback clears _currentDialog, so CurrentDialog goes back to null
                // when the sheet closes.
                _currentDialog = BottomSheetIconDialogHelper.Show(title, actions, canCancel, () => _currentDialog = null, cancel);
            }
            else
            {
                _currentDialog = BottomSheetDialogHelper.Show(title, actions, canCancel, () => _currentDialog = null, cancel);
            }
        }

        public override void ShowGroupedSelector(string title, IEnumerable<Tuple<string, IEnumerable<ContextMenuItem>>> actions, bool canCancel, Action cancel = null)
        {
            // Grouped actions always use the list sheet, whatever their icons or count.
            _currentDialog = BottomSheetDialogHelper.Show(title, actions, canCancel, () => _currentDialog = null, cancel);
        }

        public override object CurrentDialog => _currentDialog;

        public override bool ApplicationInForeground => AndroidApplication.Foreground;

        public override void ShowTextEntry(TextEntryFlags flags, Action<string> accepted, Action cancel = null)
        {
            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(ViewBase.Current);
            builder.SetTitle(flags.Title);

            if (!string.IsNullOrEmpty(flags.SubTitle))
            {
                // A subtitle replaces the title with the title and subtitle on two lines joined by
                // CRLF.
                builder.SetTitle(flags.Title + "\r\n" + flags.SubTitle);
            }

            var input = new ExtendedTextBox2(ViewBase.Current);


            // Password wins over multiline when both are set; either flag is OR-ed onto the mapped
            // keyboard type.
            if (flags.Password)
            {
                input.TextBox.InputType = UiExtensions.MapKeyboardType(flags.Keyboard) | InputTypes.TextVariationPassword;
            }
            else if (flags.Multiline)
            {
                input.TextBox.InputType = UiExtensions.MapKeyboardType(flags.Keyboard) | InputTypes.TextFlagMultiLine;
            }
            else
            {
                input.TextBox.InputType = UiExtensions.MapKeyboardType(flags.Keyboard);
            }

            input.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent)
            {
                MarginStart = ViewBase.Current.DpToPx(20),
                MarginEnd = ViewBase.Current.DpToPx(20),
                TopMargin = ViewBase.Current.DpToPx(12),
                BottomMargin = ViewBase.Current.DpToPx(12),
            };

            // A null initial text becomes empty, so the box never holds null.
            input.Text = flags.Text ?? string.Empty;

            if (flags.CurrencyInput)
            {
                // Attached after the initial text is set.
                CurrencyInput.Attach(input);
            }

            // Puts the caret after the initial text; SelectAll further down runs later, so when it
            // is set the whole text ends up selected instead.
            if (!string.IsNullOrEmpty(flags.Text))
            {
                input.TextBox.SetSelection(flags.Text.Length);
            }

            if (!string.IsNullOrEmpty(flags.Hint))
            {
                input.TextBox.Hint = flags.Hint;
            }

            if (flags.SelectAll)
            {
                input.TextBox.SelectAll();
            }

            if (!string.IsNullOrEmpty(flags.Prefix))
            {
                input.SetPrefixText(flags.Prefix);
            }

            var layout = new LinearLayout(ViewBase.Current);
            layout.AddView(input);

            builder.SetView(layout);

            AndroidX.AppCompat.App.AlertDialog dlg = null;

            // A blank value, when blanks are not allowed, shows an error and returns before
            // dismissing, so the dialog stays open for another try. A repeated click is ignored.
            // Otherwise the dialog is dismissed, _currentDialog is cleared and the text is handed
            // to accepted.
            EventHandler<DialogClickEventArgs> onAccept = (e, s) =>
            {
                if (!flags.AllowBlank && string.IsNullOrEmpty(input.Text))
                {
                    _messageBox.ShowMessage("Error", "Please enter a value");
                    return;
                }

                if (DoubleClickPrevention.Prevent())
                {
                    return;
                }
                
                NavigatingClickPrevention.SetLatestAction();
                dlg?.Dismiss();

                _currentDialog = null;
                accepted?.Invoke(input.Text);
            };

            // AlertDialog dismisses itself after a builder button handler runs, so the positive
            // button gets a no-op here. The real handler is attached to the button after Show,
            // which lets a failed validation keep the dialog open.
            builder.SetPositiveButton(flags.AcceptButtonText, (e, s) => { });

            if (flags.CanCancel)
            {
                // The cancel button uses the builder handler, so the dialog closes on its own; the
                // handler only filters double clicks, clears _currentDialog and runs cancel.
                builder.SetNegativeButton(flags.CancelButtonText, (e, s) =>
                {
                    if (DoubleClickPrevention.Prevent())
                    {
                        return;
                    }

                    NavigatingClickPrevention.SetLatestAction();

                    _currentDialog = null;
                    _log.Info("Cancel");
                    cancel?.Invoke();
                });
            }

            dlg = builder.Create();

            // After colouring the buttons, waits 500 ms before focusing the box and asking for the
            // soft keyboard. Failures in that step are swallowed, for example if the dialog has
            // already gone.
            dlg.ShowEvent += async (s, e) =>
            {
                NavigatingClickPrevention.SetLatestAction();
                dlg.SetPositiveColor();
                dlg.SetNegativeColorBlack();

                await Task.Delay(500);

                try
                {
                    input.TextBox.RequestFocus();
                    if (ViewBase.Current.GetSystemService(Context.InputMethodService) is Android.Views.InputMethods.InputMethodManager imm)
                    {
                        imm.ShowSoftInput(input.TextBox, Android.Views.InputMethods.ShowFlags.Implicit);
                    }
                }
                catch
                {
                }
            };

            // Clearing these flags lets the dialog window take focus and keyboard input, and
            // AdjustResize resizes the window around the keyboard.
            dlg.Window.ClearFlags(WindowManagerFlags.NotFocusable);
            dlg.Window.ClearFlags(WindowManagerFlags.NotTouchModal);
            dlg.Window.SetSoftInputMode(SoftInput.AdjustResize);
            // Back and outside taps do nothing, so only the two buttons can close the prompt.
            dlg.SetCancelable(false);

            dlg.Show();
            // GetButton returns null until the dialog is shown, so this wiring has to follow Show.
            dlg.GetButton((int)DialogButtonType.Positive).Click += (s, e) => onAccept(s, null);

            // Replaces _currentDialog with a listener that wraps both the dialog and its text box;
            // the button handlers set it back to null.
            _currentDialog = new ViewBarcodeScannerListener(dlg, input.TextBox);
        }

        /// <summary>
        /// For DynamicTabbedView, the latest DynamicTabbedViewController on the stack, subclasses
        /// included, is returned first. Otherwise the view type is reverse-mapped to a controller
        /// type and the stack is searched in reverse order for that exact type. If nothing matches,
        /// a warning is logged and a new controller is resolved from IoC.
        /// </summary>
        internal ViewControllerBase GetController(Type viewType)
        {
            if (viewType == typeof(DynamicTabbedView))
            {
                var dynamic = this.ViewStack.Reverse().FirstOrDefault(v => v is DynamicTabbedViewController);

                if (dynamic != null)
                {
                    return dynamic as ViewControllerBase;
                }
            }

            var controllerType = GetControllerType(viewType);

            if (controllerType != null)
            {

                foreach (var view in this.ViewStack.Reverse())
                {
                    if (view.GetType() == controllerType)
                    {
                        return view as ViewControllerBase;
                    }
                }
            }

            _log.Info("Warning: failed to resolve {0} in view stack.", controllerType);

            return (ViewControllerBase)Resolve(controllerType); ;
        }

        /// <summary>
        /// Searches the phone, activity and dialog maps in that order and returns the first key
        /// whose value is the view, or null. Example: SalesPhoneView gives SalesController from the
        /// phone map, and SalesTabletView gives it from the activity map.
        /// </summary>
        private Type GetControllerType(Type viewType)
        {
            foreach (var kv in this._phoneActivities)
            {
                if (kv.Value == viewType)
                {
                    return kv.Key;
                }
            }

            foreach (var kv in this._activities)
            {
                if (kv.Value == viewType)
                {
                    return kv.Key;
                }
            }

            foreach (var kv in this._dialogLookup)
            {
                if (kv.Value == viewType)
                {
                    return kv.Key;
                }
            }


            return null;
        }

        public override void SetThemeColor(int color)
        {
            // The integer colour is converted to an Android colour before the theme is updated.
            UiExtensions.SetThemeColor(color.ToAndroidColor());
        }

        public override void ShowDatePicker(DateTime value, Action<DateTime> result, bool canCancel)
        {
            // Keeps the time of day from the original value and takes only the date from the
            // picker. Example: a value at 14:30:05 with 3 March picked becomes 3 March at
            // 14:30:05.
            var fragment = DatePickerFragment.NewInstance(date =>
            {
                result?.Invoke(new DateTime(date.Year, date.Month, date.Day, value.Hour, value.Minute, value.Second));
            });

            fragment.Date = value;
            fragment.Show(((AndroidX.Fragment.App.FragmentActivity)ViewBase.Current).SupportFragmentManager, DatePickerFragment.TAG);
        }
    }
}
