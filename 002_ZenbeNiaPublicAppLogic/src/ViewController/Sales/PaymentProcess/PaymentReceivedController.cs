/*
 * Runs the screen shown after a payment is taken on a sale. It shows paid, total, remaining and
 * cash-out amounts, chooses which of the Complete, Continue, New Payment and Back buttons appear,
 * sets up the email and print-receipt options, and renders an HTML receipt preview. The pushing
 * code sets Payment, PaymentRounding and the split lists before the view loads, and ViewLoaded
 * builds the screen from them. ViewDidShow runs once: it offers kitchen printing, then may press a
 * button itself when the sale-completed dialog setting is off. Complete, Continue and New Payment
 * all go through HandleReceipt, which prints a receipt or order number before the action runs.
 */
#nullable enable
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.AppLogic.Ecommerce;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess
{
    /// <summary>
    /// Controller for IPaymentReceivedView; several flags below stop work from repeating when the
    /// screen is hidden and shown again.
    /// </summary>
    public class PaymentReceivedController : ViewControllerBase<IPaymentReceivedView>
    {
        private readonly ILogger _logger = LogManager.Get<PaymentReceivedController>();

        /// <summary>
        /// Payments just taken. When null or empty, the Paid row is hidden and Back only returns to
        /// the sales screen.
        /// </summary>
        public Model.Payment[]? Payment { get; set; }

        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISystemSettings _systemSettings;
        private readonly IEftposService _eftposService;
        private readonly ITableManager _tableManager;
        private readonly IPrinterManager _printerManager;
        private readonly ISignInManager _signInManager;
        private readonly IStoreManager _storeManager;
        private readonly IImageCache _imageCache;
        private readonly ITakeAwayQueue _takeAwayManager;
        private readonly IOrderNumberManager _orderNumberManager;
        private readonly ICustomerDisplayManager _customerDisplayManager;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private readonly IKitchenPrinting _kitchenPrinting;

        /// <summary>
        /// Optional; when set, OnComplete calls HandleMessageDeletion on it before the sale is
        /// completed.
        /// </summary>
        public XchangeITHelper? XchangeITHelper { private get; set; }

        /// <summary>
        /// Makes the kitchen print step run at most once per controller. ViewDidShow, Complete and
        /// OnComplete all call ShowKitchenPrint, and later calls only invoke the continuation.
        /// </summary>
        private bool _hasShownKitchenPrint = false;

        /// <summary>
        /// Assigned in ViewLoaded; the button handlers, hide/show and close methods expect them to
        /// exist by then.
        /// </summary>
        private Helpers.ButtonCountdown _completeCountdown = null!;
        private Helpers.ButtonCountdown _continueCountdown = null!;
        /// <summary>
        /// Makes ViewDidShow's kitchen print, auto-advance and card activation steps run only on
        /// the first show.
        /// </summary>
        private bool _hasDoneFirstViewShow;
        /// <summary>
        /// Payment named on the Back button and in the removal question; RemovePayment still
        /// removes every entry in Payment.
        /// </summary>
        private Model.Payment? _removePayment;

        private readonly CentrapayApiClient _centrapayApiClient;
        private readonly IEcommerceApiFunctions _ecommerceApiFunctions;

        public PaymentReceivedController(
            ISaleManager saleManager,
            ILookupService lookupService,
            ISyncService syncService,
            IUserSession userSession,
            IDeviceInfo deviceInfo,
            ISystemSettings systemSettings,
            IViewService viewService,
            IMessageBox messageBox,
            IEftposService eftposService,
            ITableManager tableManager,
            IPrinterManager printService,
            ISignInManager signInManager,
            IStoreManager storeManager,
            IImageCache imageCache,
            ITakeAwayQueue takeAwayManager,
            IOrderNumberManager orderNumberManager,
            ICustomerDisplayManager customerDisplayManager,
            IExtendedSettingsHelper extendedSettingsHelper,
            IKitchenPrinting kitchenPrinting,
            CentrapayApiClient centrapayApiClient,
            IEcommerceApiFunctions ecommerceApiFunctions)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
            _syncService = syncService;
            _userSession = userSession;
            _deviceInfo = deviceInfo;
            _systemSettings = systemSettings;
            _eftposService = eftposService;
            _tableManager = tableManager;
            _printerManager = printService;
            _signInManager = signInManager;
            _storeManager = storeManager;
            _imageCache = imageCache;
            _takeAwayManager = takeAwayManager;
            _orderNumberManager = orderNumberManager;
            _customerDisplayManager = customerDisplayManager;
            _extendedSettingsHelper = extendedSettingsHelper;
            _kitchenPrinting = kitchenPrinting;
            _centrapayApiClient = centrapayApiClient;
            _ecommerceApiFunctions = ecommerceApiFunctions;
        }

        /// <summary>
        /// Builds the whole screen from the sale state. Later steps override earlier ones, so order
        /// matters: the Back button gets a default action first, then the EFTPOS, gift voucher and
        /// connection rules may hide it.
        /// </summary>
        protected override void ViewLoaded()
        {
            var customer = _saleManager.Sale.CustomerId.HasValue ?
                _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value) : null;

            // Paid means the sale is fully settled; any other state, such as Unpaid or Overpaid,
            // shows the intermediate title.
            View.Title = _saleManager.State == SaleState.Paid ? "Sale Completed" : "Payment Received";

            View.Paid.Label = "Paid";
            View.Paid.Visible = Payment != null && Payment.Length != 0;
            // CashRounding entries are left out of Paid, so a 10.00 cash payment plus a rounding
            // entry shows 10.00. A null Payment shows 0.
            View.Paid.Text = Finance.Format(Payment?.Where(p => p.Type != PaymentType.CashRounding).Sum(p => p.Amount) ?? 0);
            View.Total.Visible = true;
            View.Total.Label = "Sale Total";
            View.Total.Text = Finance.Format(SaleCalculator.TotalAmountWithDiscount(_saleManager.Sale));
            View.CashOut.Label = "EFTPOS Cash Out";
            View.CashOut.Visible = false;
            View.Remaining.Label = "Remaining";
            // Remaining is shown only when positive; an overpaid or settled sale hides it.
            View.Remaining.Visible = SaleCalculator.RemainingAmount(_saleManager.Sale) > 0;
            View.Remaining.Text = Finance.Format(SaleCalculator.RemainingAmount(_saleManager.Sale));

            // Both handlers feed EmailChanged, which decides address visibility and whether
            // Complete is enabled.
            View.EmailReceiptAddress.Changed += (s, e) => EmailChanged();
            View.EnableEmailReceipt.CheckedChanged += (s, e) => EmailChanged();

            // Email receipts are offered only for a fully paid sale whose point does not disable
            // them; otherwise the checkbox and address are cleared and hidden.
            if (PermissionsHelper.HasPointSetting(_syncService, PointSettings.DisableEmailReceipt) ||
                _saleManager.State != SaleState.Paid)
            {
                View.EnableEmailReceipt.Checked = false;
                View.EnableEmailReceipt.Visible = false;

                View.EmailReceiptAddress.Text = string.Empty;
                View.EmailReceiptAddress.Visible = false;
            }
            else
            {
                // The linked customer's email is prefilled, and the checkbox starts ticked only
                // when one exists.
                var email = customer?.Email;
                View.EmailReceiptAddress.Text = email ?? string.Empty;
                View.EnableEmailReceipt.Checked = !string.IsNullOrEmpty(email);

                // With AskEmailAfterComplete the address stays prefilled but starts unticked.
                if (_syncService.BusinessProfile.HasSetting(BusinessSettings.AskEmailAfterComplete))
                {
                    View.EnableEmailReceipt.Checked = false;
                }
            }

            // Called directly so the starting state is applied even if the assignments above raise
            // no change events.
            EmailChanged();

            // If we have completed the sale, then enable the complete button else we are mutating the sale
            View.Complete.Visible = _saleManager.State == SaleState.Paid;
            // Binds CompleteClicked to the Complete button with the SaleCompletedTimeout setting.
            // The countdown is created even when the button is hidden, and its label becomes
            // Complete for mutations.
            _completeCountdown = new Helpers.ButtonCountdown(View.Complete, CompleteClicked, "New Sale", _systemSettings.Values.SaleCompletedTimeout, View);

            // Continue covers an unpaid or overpaid sale; a paid sale uses Complete instead.
            View.Continue.Visible =
                _saleManager.State == SaleState.Unpaid ||
                _saleManager.State == SaleState.Overpaid;
            _continueCountdown = new Helpers.ButtonCountdown(View.Continue, ContinueClicked, "Continue", _systemSettings.Values.SaleCompletedTimeout, View);

            // New Payment appears only while money is still owed.
            View.NewPayment.Visible = _saleManager.State == SaleState.Unpaid;
            View.NewPayment.Clicked += (s, e) => NewPaymentClicked();

            // With an XchangeIT item in the sale, Back is hidden and gets no click handler.
            if (_saleManager.ThereIsAnXchangeITItemInTheSale())
            {
                View.Back.Visible = false;
            }
            else
            {
                // Picks the first payment that is neither LinkQr nor CashRounding. For example,
                // [CashRounding, Cash] picks Cash. If there is none, Back just returns to sales.
                _removePayment = Payment?.FirstOrDefault(p => p.Type != PaymentType.LinkQr && p.Type != PaymentType.CashRounding)!;
                if (_removePayment != null)
                {
                    View.Back.Text = $"Remove {PaymentDisplay.TypeToString(_removePayment, _syncService.BusinessProfile)} Payment";
                    // Shown only when the sale manager allows a payment to be removed.
                    View.Back.Visible = _saleManager.CanRemovePayment;
                    View.Back.Clicked += (s, e) => RemovePayment();
                }
                else
                {
                    View.Back.Visible = true;
                    View.Back.Clicked += (s, e) => PopToViewController<SalesController>();
                }
            }

            // If they have already paid by eftpos, we don't want the back button
            if (!(Payment?.Any(p => p.Type == PaymentType.Eftpos) != true || _eftposService.CurrentIsManual))
            {
                // Reached only when Payment holds an Eftpos entry and the current EFTPOS mode is
                // not manual. An integrated EFTPOS payment hides and disables Back; a manual one
                // leaves it alone.
                View.Back.Visible = false;
                View.Back.Enabled = false;
            }

            // If they paid via a gift card or Unleashed Trade Credit we dont want the back button
            if (!(Payment?.Length != 1 || (Payment[0].Type != PaymentType.GiftVoucher && Payment[0].Type != PaymentType.Cafu)))
            {
                // Reached only when exactly one payment was taken and it is GiftVoucher or Cafu.
                // With two payments, Back keeps its earlier state.
                View.Back.Visible = false;
                View.Back.Enabled = false;
            }

            View.PrintReceipt.Text = "Print Receipt";
            // With no receipt printer the option is hidden and nothing prints on load, though
            // PrintOrderNumber can still run later.
            if (_printerManager.GetPrinter(TargetPrinter.Receipt) == null)
            {
                View.PrintReceipt.Visible = false;
                View.PrintReceipt.Checked = false;
            }
            else
            {
                // The Ask modes show the checkbox with a default; Never and Always hide it and act
                // straight away.
                switch (_systemSettings.Values.PrintDisplay)
                {
                    case PrintDisplaySettings.AskDefaultOn:
                        View.PrintReceipt.Visible = true;
                        View.PrintReceipt.Checked = true;
                        break;
                    case PrintDisplaySettings.Never:
                        View.PrintReceipt.Visible = false;
                        View.PrintReceipt.Checked = false;
                        // Never: no receipt, but an order number may print at once. It is printed
                        // once, because PrintOrderNumber marks the sale.
                        PrintOrderNumber();
                        break;
                    case PrintDisplaySettings.Always:
                        View.PrintReceipt.Visible = false;
                        View.PrintReceipt.Checked = false;
                        // Always: the receipt prints on load. Later, HandleReceiptCommon only
                        // tries the order number, since the setting is not an Ask mode.
                        PrintReceipt();
                        break;
                    case PrintDisplaySettings.AskDefaultOff:
                        View.PrintReceipt.Visible = true;
                        View.PrintReceipt.Checked = false;
                        break;
                }
            }

            // Phones render the receipt without a logo.
            string logo = _deviceInfo.IsPhone ? "" : HtmlPrinterLogo.TryGet(_syncService, _imageCache);

            // Split lists go into the receipt only once nothing remains. With 5.00 still owed, the
            // preview shows the whole sale without splits.
            bool includeSplits = (SplitItems != null || PeopleSplitPayments != null) && SaleCalculator.RemainingAmount(_saleManager.Sale) == 0;
            _logger.Info($"IncludeSplits : {includeSplits}");

            if (SplitItems != null)
            {
                foreach (var item in SplitItems)
                {
                    _logger.Info($"Split Item: ProductId={item.Item.ProductId}, Quantity={item.SplitPrice}, TotalAmount={item.SplitQuantity}");
                }
            }

            // Cached so ViewWillShow can show it again after a pushed screen returns.
            _cachedHtmlReceipt = Logic.Receipt.ReceiptGenerator.Html(_syncService.BusinessProfile, _saleManager.Sale,
                _syncService.ProductCategories,
                _syncService.GetProducts(_saleManager.Sale?.Items?.Select(i => i.ProductId) ?? Array.Empty<int>()),
                customer, _userSession.CurrentSession?.ToStaff(),
                _storeManager.GetStoreSafe(_saleManager.Sale.StoreId),
                new LocalDateTime(DateTime.Now),
                style: true,
                logo,
                refundPayment: null,
                customerBalancesCurrent: false,
                calculateLoyalty: false,
                includeSplits ? SplitItems : null,
                includeSplits ? PeopleSplitPayments : null);

            // Hiding the preview also clears the cache, so ViewWillShow will not show it again.
            if (PermissionsHelper.HasPointSetting(_syncService, PointSettings.DisablePrintReceipt))
            {
                View.PrintReceipt.Visible = false;
                View.PrintReceipt.Checked = false;

                View.HideHtmlReceipt();
                _cachedHtmlReceipt = null;
            }
            else if (_deviceInfo.IsPhone)
            {
                View.HideHtmlReceipt();
                _cachedHtmlReceipt = null;
            }
            else
            {
                View.ShowHtmlReceipt(_cachedHtmlReceipt);
            }

            // Committing a mutation shows Complete, labelled Complete, even though the state is
            // not Paid.
            if (IsMutate)
            {
                _completeCountdown.SetButtonText("Complete");
                View.Complete.Visible = true;
            }

            // Each item line reads "quantity x name - total". CashOut amounts are negated, as in
            // DisplayEftposCashOut. The flag tells ViewClosed to clear the customer display.
            if (_saleManager.State == SaleState.Paid && _customerDisplayManager.IsEnabled)
            {
                var items = _saleManager.Sale.Items.Select(i =>
                {
                    var product = _lookupService.LookupProductSafe(i.ProductId);
                    string quantity = i.Quantity.ToStringTrimTrailingZerosV2() + product.QuantitySuffix();
                    string name = product.GetDisplayName(i);
                    string total = Finance.Format(SaleCalculator.TotalAmountWithSaleDiscount(i, _saleManager.Sale));
                    return $"{quantity} x {name} - {total}";
                }).ToArray();

                var payments = _saleManager.Sale.Payments.Select(i =>
                {
                    return $"{PaymentDisplay.TypeToString(i, _syncService.BusinessProfile)} - {Finance.Format(i.Type == PaymentType.CashOut ? -i.Amount : i.Amount)}";
                }).ToArray();

                _customerDisplayManager.Selected.ShowSaleComplete(items, payments, SaleCalculator.TotalAmount(_saleManager.Sale));
                _didShowSaleCompleteOnCustomerDisplay = true;
            }

            _saleManager.HandlePayPaymentRequest();

            // A sale tied to an authorised connection with a payment request cannot go back.
            if (!string.IsNullOrEmpty(_saleManager.Sale.ConnectionId) && _saleManager.Sale.isConnectionAuthorized && !string.IsNullOrEmpty(_saleManager.Sale.PaymentRequestId))
            {
                View.Back.Visible = false;
                View.Back.Enabled = false;
            }

            if (_saleManager.Sale.Ecommerce)
            {
                // Runs on a background task without being awaited, so loading does not wait for
                // the ecommerce calls.
                Task.Run(() => UpdateEcommerceOrderState());
            }
        }

        private bool _didShowSaleCompleteOnCustomerDisplay;
        private string? _cachedHtmlReceipt;

        /// <summary>
        /// Cancels both countdowns so neither fires while another screen is on top, and marks the
        /// screen for the re-show steps.
        /// </summary>
        public override void ViewWillHide()
        {
            base.ViewWillHide();

            _completeCountdown?.Cancel();
            _continueCountdown?.Cancel();
            _hasBeenHidden = true;
        }

        private bool _hasBeenHidden;
        /// <summary>
        /// Re-showing the receipt and restarting countdowns happen only inside this branch. When no
        /// receipt is cached (phones, or printing disabled), the countdowns stay cancelled after
        /// returning.
        /// </summary>
        public override void ViewWillShow()
        {
            base.ViewWillShow();
            if (_hasBeenHidden && !string.IsNullOrEmpty(_cachedHtmlReceipt))
            {
                View.ShowHtmlReceipt(_cachedHtmlReceipt);

                if (_saleManager.State == SaleState.Paid && _completeCountdown != null)
                {
                    // Paid sales restart the Complete countdown; unpaid or overpaid sales restart
                    // Continue.
                    _completeCountdown.Restart();
                }
                else if (_saleManager.State == SaleState.Unpaid || _saleManager.State == SaleState.Overpaid)
                {
                    _continueCountdown?.Restart();
                }

                _hasBeenHidden = false;
            }
        }

        /// <summary>
        /// Prints only when the manager always prints order numbers, the sale has a number, it has
        /// not been printed yet and the sale is Paid.
        /// </summary>
        private void PrintOrderNumber()
        {
            if (_orderNumberManager.AlwaysPrintOrderNumber)
            {
                if (_saleManager.Sale.OrderNumber != null &&
                    !_saleManager.Sale.GetSetting(SaleSettings.PrintedOrderNumber) &&
                    _saleManager.State == SaleState.Paid)
                {
                    _printerManager.GetPrinterSafe(TargetPrinter.Receipt).Item1.PrintOrderNumber(TargetPrinter.Receipt, _saleManager.Sale.OrderNumber!.Value);

                    // Marking the sale makes repeat calls, such as on load with Never and again
                    // from HandleReceiptCommon, print only once.
                    _saleManager.Sale.SetSetting(SaleSettings.PrintedOrderNumber, true);
                }
            }
        }

        /// <summary>
        /// True when an uncommitted change to an existing sale leaves it fully settled.
        /// </summary>
        private bool IsMutate
        {
            get { return _saleManager.State == SaleState.UncommittedMutation && SaleCalculator.IsCompleted(_saleManager.Sale); }
        }

        public SaleItem? PaymentItem { get; internal set; }

        /// <summary>
        /// Rounding entry that goes with Payment; RemovePayment removes it along with them.
        /// </summary>
        public Model.Payment? PaymentRounding { get; internal set; }
        /// <summary>
        /// Split data set by the pushing code; it is used in the receipt preview and printing only
        /// when nothing remains.
        /// </summary>
        public SplitItem[]? SplitItems { get; internal set; }

        public PeopleSplitPayment? PeopleSplitPayments { get; internal set; }

        /// <summary>
        /// Cancels both countdowns first so neither fires during the dialogs. Sales with activated
        /// epay items are refused before the permission check runs.
        /// </summary>
        private void RemovePayment()
        {
            _continueCountdown.Cancel();
            _completeCountdown.Cancel();

            if (_saleManager.Sale.Items.Any(i => CardActivationController.IsEpayItem(_lookupService, i)))
            {
                MessageBox.ShowMessage("Error", "Cannot remove payment when epay content has been activated.\r\n\r\nPlease perform a refund to cancel this payment.");
                return;
            }

            PermissionsHelper.PermissionCheck(PointRequiredPermissions.RemovePayment, async () =>
            {
                // Button1 is "Keep Payment", so that answer leaves the sale unchanged.
                if (await MessageBox.ShowQuestion("Remove Payment", "Are you sure you want to remove the " + PaymentDisplay.TypeToString(_removePayment!, _syncService.BusinessProfile) +
                    " payment of " + Finance.Format(_removePayment!.Amount), "Keep Payment", "Remove Payment",
                    MessageBoxButtonStyle.Secondary, MessageBoxButtonStyle.Destructive) == MessageBoxButton.Button1)
                    return;

                // Kitchen-printed items only raise a warning; the removal still goes ahead.
                if (_saleManager.Sale.Items.Any(i => i.GetSetting(SaleItemSettings.HasPrinted)))
                {
                    await MessageBox.ShowMessage("Warning", "Items have been sent to the kitchen printer.");
                }

                // Every shown payment is removed, not only _removePayment; for example, Eftpos
                // plus CashOut are both removed.
                foreach (var p in Payment!)
                {
                    _saleManager.RemovePayment(p);
                }

                // Include the `PaymentRounding` in the removing payment
                if (PaymentRounding is not null)
                {
                    _saleManager.RemovePayment(PaymentRounding);
                }

                // Returns to an existing payment screen if one is in the stack.
                GoBackToPayment();
            });
        }

        /// <summary>
        /// Stops both countdowns and clears the customer display only if this screen put the
        /// sale-complete summary on it.
        /// </summary>
        public override void ViewClosed()
        {
            _completeCountdown.Cancel(false);
            _continueCountdown.Cancel(false);

            if (_didShowSaleCompleteOnCustomerDisplay && _customerDisplayManager.IsEnabled)
            {
                _customerDisplayManager.Selected.ClearSaleComplete();
            }

            base.ViewClosed();
        }

        /// <summary>
        /// Prints per the receipt setting, then returns to the sales screen.
        /// </summary>
        private void ContinueClicked()
        {
            HandleReceipt(() => PopToViewController<SalesController>());
        }

        /// <summary>
        /// Prints per the receipt setting, then runs the completion path.
        /// </summary>
        private void CompleteClicked()
        {
            HandleReceipt(async () => await Complete());
        }

        /// <summary>
        /// Prints per the receipt setting, then goes back to take another payment.
        /// </summary>
        private void NewPaymentClicked()
        {
            HandleReceipt(GoBackToPayment);
        }

        /// <summary>
        /// With split data and nothing remaining, two receipts print: one for the split portion and
        /// one for the whole sale. For example, with SplitItems set and 0 remaining there are two
        /// prints; with 3.00 remaining there is one print that includes the split lists.
        /// </summary>
        private void PrintReceipt()
        {
            if (SplitItems != null || PeopleSplitPayments != null)
            {
                if (SaleCalculator.RemainingAmount(_saleManager.Sale) == 0)
                {
                    // Print receipt with only paid items and payment receipt
                    _printerManager.GetPrinterOrNone(TargetPrinter.Receipt).PrintReceipt(TargetPrinter.Receipt, _saleManager.Sale, () => { }, false, SaleCalculator.IsPaid(_saleManager.Sale), refund: null, SplitItems, PeopleSplitPayments);

                    // Print receipt with items that is not split
                    _printerManager.GetPrinterOrNone(TargetPrinter.Receipt).PrintReceipt(TargetPrinter.Receipt, _saleManager.Sale, () => { }, false, SaleCalculator.IsPaid(_saleManager.Sale), refund: null, null, null);
                    return;
                }
            }

            _printerManager.GetPrinterOrNone(TargetPrinter.Receipt).PrintReceipt(TargetPrinter.Receipt, _saleManager.Sale, () => { }, false, SaleCalculator.IsPaid(_saleManager.Sale), refund: null, SplitItems, PeopleSplitPayments);
        }

        /// <summary>
        /// Falls back to the sales screen when no payment screen is in the stack.
        /// </summary>
        private void GoBackToPayment()
        {
            //try to find a PaymentController in the stack.
            if (ViewService.ViewStackContains<PaymentController>())
                PopToViewController<PaymentController>();
            else
                PopToViewController<SalesController>();
        }
        
        /// <summary>
        /// Runs once. A paid sale that is not a mutation and is not waiting to be queued as
        /// takeaway gets kitchen printing first. The takeaway-queue case defers it until
        /// OnComplete, where the takeaway item is known.
        /// </summary>
        public override void ViewDidShow()
        {
            base.ViewDidShow();

            if (_hasDoneFirstViewShow)
                return;

            _hasDoneFirstViewShow = true;

            if (_saleManager.State == SaleState.Paid && !IsMutate && !_takeAwayManager.AddCompletedSaleToQueueRequired)
            {
                ShowKitchenPrint(null, ViewDidShowAfterKitchenPrint);
            }
            else
            {
                ViewDidShowAfterKitchenPrint();
            }

            if (CardActivationController.NeedsToShow(_saleManager, _lookupService))
            {
                // Card activation stops the countdowns and sets _hasBeenHidden, so returning here
                // restarts them and shows the receipt again.
                _completeCountdown.Cancel();
                _continueCountdown.Cancel();
                _hasBeenHidden = true;

                PushViewController<CardActivationController>(vc =>
                {
                    vc.Compeleted += failedCount =>
                    {
                        // If any activation failed, the sale is abandoned to the sales screen
                        // instead of staying here.
                        if (failedCount > 0)
                        {
                            PopToViewController<SalesController>();
                        }
                    };
                });
            }
        }

        /// <summary>
        /// When the sale-completed dialog is off, presses the first visible, enabled button in the
        /// order Complete, New Payment, Continue. For example, a paid sale with an invalid email
        /// has Complete disabled and the other two hidden, so the screen stays up.
        /// </summary>
        private void ViewDidShowAfterKitchenPrint()
        {
            DisplayEftposCashOut();

            if (!_systemSettings.Values.SaleCompletedDialog)
            {
                if (View.Complete.Visible && View.Complete.Enabled)
                {
                    CompleteClicked();
                    return;
                }

                if (View.NewPayment.Visible && View.NewPayment.Enabled)
                {
                    NewPaymentClicked();
                    return;
                }

                if (View.Continue.Visible && View.Continue.Enabled)
                {
                    ContinueClicked();
                    return;
                }
            }
        }

        /// <summary>
        /// Shows cash out as a positive figure, so an amount of -20.00 shows 20.00. When Eftpos was
        /// used, Paid is replaced with that payment's amount alone. Exceptions are discarded so
        /// auto-advance still runs.
        /// </summary>
        private void DisplayEftposCashOut()
        {
            try
            {
                if (View == null) return;

                Model.Payment? cashOut = Payment?.FirstOrDefault(p => p.Type == PaymentType.CashOut);
                Model.Payment? eftpos = Payment?.FirstOrDefault(p => p.Type == PaymentType.Eftpos);

                View.CashOut.Visible = cashOut != null;
                View.CashOut.Text = Finance.Format(-(cashOut?.Amount ?? 0));

                if (eftpos != null)
                {
                    View.Paid.Text = Finance.Format(eftpos.Amount);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// In the Ask modes, a ticked box prints the receipt and skips the order number; in every
        /// other case only the order number is tried.
        /// </summary>
        private void HandleReceiptCommon()
        {
            if (_systemSettings.Values.PrintDisplay == PrintDisplaySettings.AskDefaultOff || _systemSettings.Values.PrintDisplay == PrintDisplaySettings.AskDefaultOn)
            {
                if (View.PrintReceipt.Checked)
                {
                    PrintReceipt();
                    return;
                }
            }

            PrintOrderNumber();
        }
      
        /// <summary>
        /// Synchronous variant: printing runs first, then the action.
        /// </summary>
        private void HandleReceipt(Action completedAction)
        {
            HandleReceiptCommon();
            completedAction();
        }

        /// <summary>
        /// The returned task is not awaited, so this returns once the action reaches its first
        /// await.
        /// </summary>
        private void HandleReceipt(Func<Task> completedAction)
        {
            HandleReceiptCommon();
            completedAction();
        }

        /// <summary>
        /// Checks in priority order: mutation commit, active table, queued takeaway completion,
        /// adding to the takeaway queue, plain completion. Every path except the mutation ends in
        /// OnComplete.
        /// </summary>
        private async Task Complete()
        {
            if (IsMutate)
            {
                // A mutation runs the kitchen print step, commits the change, then returns to
                // sales on the UI thread without calling OnComplete.
                ShowKitchenPrint(null, () => RunAsyncUiTask(_saleManager.CommitMutationAsync, "Updating Sale",
                    "Failed To Update Sale", null, () => UpdateUi(() => PopToViewController<SalesController>())));
            }
            else if (_tableManager.TableActive)
            {
                await RunAsyncUiTaskAsync(_tableManager.CompleteAsync, "Updating Table", "Failed To Update Table");

                OnComplete();
            }
            else if (_takeAwayManager.QueuedTakeAwayCompletedRequired)
            {
                await RunAsyncUiTaskAsync(async () =>
                {
                    var item = await _takeAwayManager.QueuedTakeAwayCompletedAsync();
                    // The takeaway item is passed so the kitchen print can use it.
                    UpdateUi(() => OnComplete(item));
                }, "Updating Take Away", "Failed To Update Take Away");
            }
            else if (_takeAwayManager.AddCompletedSaleToQueueRequired)
            {
                // The takeaway screen calls OnComplete itself when done.
                PushViewController<TakeAway.CreateTakeawayController>(vc =>
                {
                    vc.DoneAction = OnComplete;
                    vc.CurrentSaleCompleted = true;
                });
            }
            else
            {
                OnComplete();
            }
        }

        /// <summary>
        /// Finishes the sale after kitchen printing. An unticked email box stores an empty address.
        /// The sale manager completes the sale, then staff switch when allowed, or the screen
        /// returns to sales. Errors are routed through DoSafe with the "Error" title.
        /// </summary>
        private void OnComplete(TakeAwayItem? takeAwayItem = null)
        {
            if (XchangeITHelper != null)
                XchangeITHelper.HandleMessageDeletion(_saleManager);

            ShowKitchenPrint(takeAwayItem, () => DoSafe(() =>
            {
                _saleManager.Sale.EmailReceipt = (View.EnableEmailReceipt.Checked ? View.EmailReceiptAddress.Text : string.Empty) ?? string.Empty;
                _saleManager.Complete();

                if ((_syncService.BusinessProfile?.HasStaffSetting(StaffSettings.SwitchAfterSale) ?? false) && _signInManager.CanSwitch)
                    _signInManager.Switch();
                else
                    PopToViewController<SalesController>();
            }, "Error"));
        }

        /// <summary>
        /// After the first call, only runs the continuation; otherwise it hands the continuation to
        /// KitchenPrintController, which calls it when printing is finished.
        /// </summary>
        private void ShowKitchenPrint(TakeAwayItem? takeAwayItem, Action? done)
        {
            if (_hasShownKitchenPrint)
            {
                done?.Invoke();
                return;
            }

            KitchenPrintController.ShowOrAutoPrint(ViewService, _systemSettings, _saleManager, _lookupService, _kitchenPrinting, done, null, takeAwayItem);
            _hasShownKitchenPrint = true;
        }

        /// <summary>
        /// With the box ticked, Complete is enabled only for a valid address: "abc" disables it and
        /// also stops auto-advance from pressing it.
        /// </summary>
        private void EmailChanged()
        {
            if (View.EnableEmailReceipt.Checked)
            {
                View.EmailReceiptAddress.Visible = true;
                View.Complete.Enabled = Model.Validation.CommonValidation.Email(View.EmailReceiptAddress.Text, false);
            }
            else
            {
                View.EmailReceiptAddress.Visible = false;
                View.Complete.Enabled = true;
            }
        }

        /// <summary>
        /// Fetches Complete-state orders and finds the one for this sale. It updates that order's
        /// state only when the sale has a table and the order is in the Complete state.
        /// </summary>
        private async Task UpdateEcommerceOrderState()
        {
            var sale = _saleManager.Sale;
            var orders = await _ecommerceApiFunctions.GetOrdersAsync(Model.Ecommerce.EcommerceOrderState.Complete);
            var order = orders.Orders.FirstOrDefault(i => i.SaleId == sale.Id);
            if (order is not null)
            {
                if (sale.TableId.HasValue && order.State is Model.Ecommerce.EcommerceOrderState.Complete)
                {
                    await _ecommerceApiFunctions.UpdateStateAsync(order, Model.Ecommerce.EcommerceOrderState.Complete);
                }
            }
        }
    }

}
