/*
 * Turns each pushed controller into its Windows view and shows it in the main window, and shows
 * selectors, text entry and date pickers as temporary dialog views. ShowView picks the view type,
 * first by a few shared controller families, then from a dictionary filled in the constructor, and
 * creates and shows the view on the UI thread. The last dialog shown is kept as CurrentDialog
 * until it asks to close. PushFirstView chooses the start screen from the user session, and
 * PopToView falls back to a fresh root when its target is not on the stack.
 */
using System;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Logging;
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
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Tables;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Windows.Controls;
using ZenbeNia.Windows.Views;
using ZenbeNia.Windows.Views.Dynamic;
using ZenbeNia.Windows.Views.Kiosk;
using ZenbeNia.Windows.Views.Sales;
using ZenbeNia.Windows.Views.Sales.CashDrawer;
using ZenbeNia.Windows.Views.Sales.Payment;
using ZenbeNia.Windows.Views.Sales.PaymentProcess;
using ZenbeNia.Windows.Views.Sales.Refund;
using ZenbeNia.Windows.Views.Sales.SaleItem;
using ZenbeNia.Windows.Views.Sales.Tables;
using DatePicker = ZenbeNia.Windows.Controls.DatePicker;
using PaymentController = ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentController;

namespace ZenbeNia.Windows.Platform
{
    /// <summary>
    /// Shows the Windows view of each controller pushed, inside the main window; selectors, text
    /// entry and date pickers show as temporary views above it.
    /// </summary>
    public class ViewService : ViewServiceBase
    {
        private readonly ILogger _log = LogManager.Get<ViewService>();
        private readonly IMessageBox _messageBox;
        private readonly ISystemSettings _systemSettings;
        /// <summary>
        /// Keyed by the exact controller type; read only by ShowView after the shared-family checks
        /// fail.
        /// </summary>
        private readonly Dictionary<Type, Type> _views = new Dictionary<Type, Type>();
        /// <summary>
        /// Written only on the UI thread inside ShowDialog.
        /// </summary>
        private DialogView _currentDialog;

        public ViewService(IMessageBox messageBox, ISystemSettings systemSettings) : base(systemSettings)
        {
            _messageBox = messageBox;
            _systemSettings = systemSettings;

            // Dictionary.Add throws on a repeated key, so each controller type may be listed once;
            // a view may serve several controllers, as CardActivationView does for both card
            // activation and card refund.
            _views.Add(typeof(SetupController), typeof(SetupView));
            _views.Add(typeof(SignInController), typeof(SignInView));
            _views.Add(typeof(DashboardController), typeof(DashboardView));
            _views.Add(typeof(HardwareSettingsController), typeof(HardwareSettingsView));
            _views.Add(typeof(SyncQueueController), typeof(SyncQueueView));
            _views.Add(typeof(CustomerInfoController), typeof(CustomerInfoView));
            _views.Add(typeof(ProductInfoController), typeof(ProductInfoView));
            _views.Add(typeof(DenominationCalculatorController), typeof(DenomicationCalculatorView));

            // sales screen
            _views.Add(typeof(SalesController), typeof(SalesView));
            _views.Add(typeof(SearchController), typeof(SearchView));
            _views.Add(typeof(SaleNoteController), typeof(SaleNoteView));
            _views.Add(typeof(RecommendationsController), typeof(RecommendationsView));
            _views.Add(typeof(RecallController), typeof(RecallView));
            _views.Add(typeof(RecallSelectSaleController), typeof(RecallSelectSaleView));
            _views.Add(typeof(AddCustomerToSaleController), typeof(AddCustomerToSaleView));
            _views.Add(typeof(ChangeSaleDiscountController), typeof(DiscountView));
            _views.Add(typeof(KitchenPrintController), typeof(KitchenPrintView));
            _views.Add(typeof(SaleParkedController), typeof(SaleParkedView));
            _views.Add(typeof(EcommerceController), typeof(EcommerceView));

            // tables
            _views.Add(typeof(TableRecallController), typeof(TableRecallView));
            _views.Add(typeof(TableItemTransferController), typeof(TableItemTransfer));
            _views.Add(typeof(TableOverviewController), typeof(TableOverviewView));

            // register and cash drawer
            _views.Add(typeof(OpenRegisterController), typeof(OpenRegisterView));
            _views.Add(typeof(CloseRegisterController), typeof(CloseRegisterView));
            _views.Add(typeof(CashInOutController), typeof(CashInOut));
            _views.Add(typeof(CashDrawerStatusController), typeof(CashDrawerStatus));

            // payment process
            _views.Add(typeof(PaymentController), typeof(PaymentView));
            _views.Add(typeof(PaymentReceivedController), typeof(PaymentReceivedView));
            _views.Add(typeof(PaymentGiveChangeController), typeof(PaymentGiveChangeView));
            _views.Add(typeof(CardActivationController), typeof(CardActivationView));
            _views.Add(typeof(CashOutController), typeof(EftposCashOutView));
            _views.Add(typeof(ItemSplitController), typeof(ItemSplitView));
            _views.Add(typeof(ViewPaymentsController), typeof(PaidView));

            // refund process
            _views.Add(typeof(RefundController), typeof(RefundView));
            _views.Add(typeof(RefundPaymentController), typeof(RefundPaymentView));
            _views.Add(typeof(RefundCompleteController), typeof(RefundCompleteView));
            _views.Add(typeof(CardRefundController), typeof(CardActivationView));
            _views.Add(typeof(ExchangePart1Controller), typeof(ExchangePart1View));
            _views.Add(typeof(ExchangePart2Controller), typeof(ExchangePart2View));

            // product options
            _views.Add(typeof(ChangeQuantityController), typeof(QuantityView));
            _views.Add(typeof(ChangePriceController), typeof(PriceView));
            _views.Add(typeof(ChangeItemDiscountController), typeof(ItemDiscountView));
            _views.Add(typeof(OptionsController), typeof(OptionsView));
            _views.Add(typeof(Options2Controller), typeof(Options2View));

            // kiosk
            _views.Add(typeof(KioskController), typeof(KioskView));
            _views.Add(typeof(KioskCartController), typeof(KioskCartView));
            _views.Add(typeof(KioskOptionsController), typeof(KioskOptionsView));
            _views.Add(typeof(KioskInputController), typeof(KioskInputView));
            _views.Add(typeof(KioskMessageBoxController), typeof(KioskMessageBoxView));
            _views.Add(typeof(KioskCompleteController), typeof(KioskCompleteView));
        }

        /// <summary>
        /// False when there is no main window yet, as well as when it is inactive.
        /// </summary>
        public override bool ApplicationInForeground => MainWindow.Current?.IsActive == true;

        public override object CurrentDialog => _currentDialog;

        public override void PushFirstView()
        {
            var userSession = IoC.Resolve<IUserSession>();

            // The first check that passes decides the start screen: sales, dashboard, sign in,
            // else store setup.
            if (SignInController.WillPushToSales(userSession))
            {
                // Each of the three branches resets the stack through ReverseClearViewStack before
                // pushing, so the chosen screen is the root; the last case is left to the base
                // class.
                ReverseClearViewStack();
                ViewControllerCoodinator.PushToSales(this, _systemSettings, true);
            }
            else if (SignInController.WillPushToDashboard(userSession))
            {
                ReverseClearViewStack();
                PushViewController<DashboardController>();
            }
            else if (SetupController.WillPushToSignIn(userSession))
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
        /// If the target is not on the stack there is nothing to pop back to, so every open screen
        /// closes and the target is pushed as a fresh root.
        /// </summary>
        public override void PopToView<TViewController>()
        {
            if (!ViewStackContains<TViewController>())
            {
                while (ViewStack.Count > 0) PopViewControllerOnly();
                MainWindow.Current.Dispatcher.Invoke(MainWindow.Current.CloseAllViews);
                PushViewController<TViewController>();
                return;
            }

            base.PopToView<TViewController>();
        }

        public override void ShowView<T>(T viewController, bool animated)
        {
            // Uses the runtime type, not T, so a controller passed as a base type still finds its
            // own view.
            var controller = viewController.GetType();
            Type viewType;

            // Controller families that share one generic view are matched first.
            if (controller == typeof(DynamicViewController) || controller.IsSubclassOf(typeof(DynamicViewController)))
                viewType = typeof(DynamicView);
            else if (controller == typeof(DynamicTabbedViewController) || controller.IsSubclassOf(typeof(DynamicTabbedViewController)))
                viewType = typeof(DynamicTabbedView);
            else if (controller == typeof(SplitButtonsController) || controller.IsSubclassOf(typeof(SplitButtonsController)))
                viewType = typeof(SplitButtonsView);
            else if (viewController is ViewControllerBase<IQrView>)
                viewType = typeof(QrView);
            else if (viewController is ViewControllerBase<IWebBrowserView>)
                viewType = typeof(WebBrowserView);
            else if (viewController is ViewControllerBase<IBarcodeEntryView>)
                viewType = typeof(BarcodeEntryView);
            else if (viewController is ViewControllerBase<IGenericListView>)
                viewType = typeof(GenericListView);
            else if (!_views.TryGetValue(controller, out viewType))
            {
                // An unknown controller shows a message and returns, so nothing is shown and no
                // exception reaches the caller.
                _messageBox.ShowMessage("Navigation error", "View does not exist for controller: " + controller);
                return;
            }

            MainWindow.Current.Dispatcher.Invoke(() =>
            {
                try
                {
                    // Needs a parameterless constructor and a type derived from View; failure
                    // there or in Show is logged and shown, not thrown.
                    var view = (View)Activator.CreateInstance(viewType);
                    MainWindow.Current.Show(view, viewController as ViewControllerBase);
                }
                catch (Exception ex)
                {
                    _log.Exception("Show view error", ex);
                    _messageBox.ShowMessage("Navigation error", ex.Message);
                }
            });
        }

        private void ShowDialog(DialogView dialog)
        {
            MainWindow.Current.Dispatcher.Invoke(() =>
            {
                _currentDialog = dialog;
                dialog.CloseRequested += (s, e) =>
                {
                    // Clears only if this dialog is still current: if dialog A is replaced by B
                    // and A then closes, CurrentDialog stays B.
                    if (_currentDialog == dialog) _currentDialog = null;
                };
                MainWindow.Current.ShowTemporaryView(dialog);
            });
        }

        public override void ShowSelector(string title, IEnumerable<ContextMenuItem> actions, bool canCancel, Action cancel = null)
        {
            // The dialog is built inside the Invoke so the control is created on the UI thread;
            // the nested Invoke in ShowDialog, already on that thread, runs at once.
            MainWindow.Current.Dispatcher.Invoke(() => ShowDialog(new FullScreenSelector(title, actions, canCancel, cancel)));
        }

        public override void ShowGroupedSelector(string title, IEnumerable<Tuple<string, IEnumerable<ContextMenuItem>>> actions, bool canCancel, Action cancel = null)
        {
            MainWindow.Current.Dispatcher.Invoke(() => ShowDialog(new FullScreenSelector(title, actions, canCancel, cancel)));
        }

        public override void ShowTextEntry(TextEntryFlags flags, Action<string> accepted, Action cancel = null)
        {
            MainWindow.Current.Dispatcher.Invoke(() => ShowDialog(new TextEntry(flags, accepted, cancel)));
        }

        public override void ShowDatePicker(DateTime now, Action<DateTime> result, bool canCancel)
        {
            MainWindow.Current.Dispatcher.Invoke(() => ShowDialog(new DatePicker(now, result, canCancel)));
        }

        public override void SetThemeColor(int color)
        {
            App.SetProfileColor(color);
        }
    }
}
