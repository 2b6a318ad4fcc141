/*
 * Shows the screen for a parked sale: builds an HTML receipt for the current sale, sets up the
 * print and email receipt controls, and hands the New Sale button to a ButtonCountdown. Printer
 * presence, the PrintDisplay setting and point or business settings decide which controls are
 * visible and checked. EmailChanged keeps the New Sale button disabled while a checked email box
 * holds an invalid address. Pressing New Sale prints, or prints an order number, as the settings
 * require, sends any email receipt, pops the view and runs Completed.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.Model.Validation;
using System;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class SaleParkedController : ViewControllerBase<ISaleParkedView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISystemSettings _systemSettings;
        private readonly IPrinterManager _printService;
        private readonly IStoreManager _storeManager;
        private readonly IImageCache _imageCache;
        private readonly IOrderNumberManager _orderNumberManager;

        public SaleParkedController(ISaleManager saleManager, ILookupService lookupService, ISyncService syncService,
            IUserSession userSession, IDeviceInfo deviceInfo, ISystemSettings systemSettings, IViewService viewService, IMessageBox messageBox,
            IPrinterManager printService, IStoreManager storeManager, IImageCache imageCache, IOrderNumberManager orderNumberManager)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
            _syncService = syncService;
            _userSession = userSession;
            _deviceInfo = deviceInfo;
            _systemSettings = systemSettings;
            _printService = printService;
            _storeManager = storeManager;
            _imageCache = imageCache;
            _orderNumberManager = orderNumberManager;
        }

        /// <summary>
        /// Run by NewSaleClicked after the receipt work, once the view has been popped.
        /// </summary>
        public Action Completed { get; internal set; }

        /// <summary>
        /// Created at the end of ViewLoaded and cancelled when the view hides or closes.
        /// </summary>
        ButtonCountdown _newSaleCountdown;
        /// <summary>
        /// Built once in ViewLoaded and reused both for the on-screen preview and as the body of an
        /// emailed receipt.
        /// </summary>
        private string _htmlReceipt;

        protected override void ViewLoaded()
        {
            // Customer is null when the sale has none; it is used for the receipt and to prefill
            // the email address.
            var customer = _saleManager.Sale.CustomerId.HasValue ? _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value) : null;

            View.Title = "Sale Parked";
            View.Back.Clicked += (s, e) => PopViewController();

            View.PrintReceipt.Text = "Print Receipt";

            // With no receipt printer, the print option is hidden and unchecked whatever
            // PrintDisplay says.
            if (_printService.GetPrinter(TargetPrinter.Receipt) is null)
            {
                View.PrintReceipt.Visible = false;
                View.PrintReceipt.Checked = false;
            }
            else
            {
                switch (_systemSettings.Values.PrintDisplay)
                {
                    case PrintDisplaySettings.Never:
                        View.PrintReceipt.Visible = false;
                        View.PrintReceipt.Checked = false;
                        break;
                    // Always prints straight away on load, so HandleReceipt does not print the
                    // receipt again in this mode.
                    case PrintDisplaySettings.Always:
                        View.PrintReceipt.Visible = false;
                        View.PrintReceipt.Checked = false;
                        PrintReceipt();
                        break;
                    case PrintDisplaySettings.AskDefaultOn:
                        View.PrintReceipt.Visible = true;
                        View.PrintReceipt.Checked = true;
                        break;
                    case PrintDisplaySettings.AskDefaultOff:
                        View.PrintReceipt.Visible = true;
                        View.PrintReceipt.Checked = false;
                        break;
                }
            }

            // Phones skip the logo, and they also never show the HTML preview below.
            var logoHtml = _deviceInfo.IsPhone ? "" : HtmlPrinterLogo.TryGet(_syncService, _imageCache);
            // The receipt is stamped with the current local time and loyalty is not calculated for
            // a parked sale.
            _htmlReceipt = ReceiptGenerator.Html(_syncService.BusinessProfile, _saleManager.Sale, _syncService.ProductCategories, _syncService.GetProducts(_saleManager.Sale?.Items?.Select(i => i.ProductId) ?? Array.Empty<int>()), customer, _userSession.CurrentSession?.ToStaff(), _storeManager.GetStoreSafe(_saleManager.Sale?.StoreId), new LocalDateTime(DateTime.Now), true, logoHtml, calculateLoyalty: false);

            // Disabling HTML receipts also hides and unchecks the print option, overriding the
            // switch above; a receipt already printed in Always mode is not affected.
            if (PermissionsHelper.HasPointSetting(_syncService, PointSettings.DisableHtmlReceipt, false))
            {
                View.PrintReceipt.Visible = false;
                View.PrintReceipt.Checked = false;
                View.HideHtmlReceipt();
            }
            else if (_deviceInfo.IsPhone)
            {
                View.HideHtmlReceipt();
            }
            else
            {
                View.ShowHtmlReceipt(_htmlReceipt);
            }

            View.EmailReceiptAddress.Changed += (s, e) => EmailChanged();
            View.EmailReceipt.CheckedChanged += (s, e) => EmailChanged();

            View.EmailReceipt.Text = "Email Receipt";
            if (PermissionsHelper.HasPointSetting(_syncService, PointSettings.DisableEmailReceipt, false))
            {
                View.EmailReceipt.Checked = false;
                View.EmailReceipt.Visible = false;

                View.EmailReceiptAddress.Text = String.Empty;
                View.EmailReceiptAddress.Visible = false;
            }
            else
            {
                // The email box starts checked only when the customer has a non-empty email
                // address.
                var cusEmail = customer?.Email;
                View.EmailReceiptAddress.Text = cusEmail ?? string.Empty;
                View.EmailReceipt.Checked = !string.IsNullOrEmpty(cusEmail);

                // DisableAutoEmail unchecks the box but leaves the customer's address filled in.
                if (_syncService.BusinessProfile.HasSetting(BusinessSettings.DisableAutoEmail))
                {
                    View.EmailReceipt.Checked = false;
                }
            }

            // Run once here so visibility and the New Sale button's enabled state match the
            // initial values set above.
            EmailChanged();

            // The countdown is given the New Sale button, NewSaleClicked as its callback, its
            // label and the SaleCompletedTimeout setting.
            _newSaleCountdown = new ButtonCountdown(View.NewSale, NewSaleClicked, "New Sale", _systemSettings.Values.SaleCompletedTimeout, View, true);
        }

        public override void ViewWillHide()
        {
            base.ViewWillHide();

            _newSaleCountdown?.Cancel(true);
        }

        /// <summary>
        /// New Sale is blocked only while email is checked and the address fails
        /// CommonValidation.Email, e.g. text with no address format; unchecking email enables it
        /// again.
        /// </summary>
        private void EmailChanged()
        {
            if (View.EmailReceipt.Checked)
            {
                View.EmailReceiptAddress.Visible = true;
                View.NewSale.Enabled = CommonValidation.Email(View.EmailReceiptAddress.Text, false);
            }
            else
            {
                View.EmailReceiptAddress.Visible = false;
                View.NewSale.Enabled = true;
            }
        }

        /// <summary>
        /// Order matters: printing first, then email, then leaving the view and notifying the
        /// caller.
        /// </summary>
        private void NewSaleClicked()
        {
            HandleReceipt(() =>
            {
                HandleEmailReceipt();
                PopViewController();
                Completed?.Invoke();
            });
        }

        /// <summary>
        /// Returns without sending when email is unchecked, the address is empty or fails
        /// validation, or no receipt HTML was built.
        /// </summary>
        private void HandleEmailReceipt()
        {
            if (!View.EmailReceipt.Checked || string.IsNullOrEmpty(View.EmailReceiptAddress.Text) || !CommonValidation.Email(View.EmailReceiptAddress.Text, false) || string.IsNullOrEmpty(_htmlReceipt))
            {
                return;
            }

            var emailRequest = new EmailReceipt
            {
                Receipt = _htmlReceipt,
                Email = View.EmailReceiptAddress.Text
            };

            // The email request is queued through the sync service rather than sent directly by
            // this controller.
            _syncService.SyncItem(emailRequest, false);
        }

        /// <summary>
        /// Prints the receipt only in the two Ask modes with the box checked; otherwise, when order
        /// numbers are always printed, the sale's order number is printed once and the
        /// PrintedOrderNumber setting records it so a later pass does not print it again.
        /// </summary>
        private void HandleReceipt(Action completedAction)
        {
            if ((_systemSettings.Values.PrintDisplay == PrintDisplaySettings.AskDefaultOff || _systemSettings.Values.PrintDisplay == PrintDisplaySettings.AskDefaultOn)
                && View.PrintReceipt.Checked)
            {
                PrintReceipt();
            }
            else if (_orderNumberManager.AlwaysPrintOrderNumber)
            {
                if (_saleManager.Sale.OrderNumber.HasValue && !_saleManager.Sale.GetSetting(Model.SaleSettings.PrintedOrderNumber))
                {
                    var printer = _printService.GetPrinterSafe(TargetPrinter.Receipt).Item1;

                    printer.PrintOrderNumber(TargetPrinter.Receipt, _saleManager.Sale.OrderNumber.Value);
                    _saleManager.Sale.SetSetting(Model.SaleSettings.PrintedOrderNumber, true);
                }
            }

            completedAction();
        }

        /// <summary>
        /// Uses GetPrinterOrNone and passes an empty completion callback, so nothing waits on the
        /// print result.
        /// </summary>
        private void PrintReceipt()
        {
            var printer = _printService.GetPrinterOrNone(TargetPrinter.Receipt);

            printer.PrintReceipt(TargetPrinter.Receipt, _saleManager.Sale, () => { }, false, false);
        }

        public override void ViewClosed()
        {
            // Cancelled with false here, whereas ViewWillHide cancels it with true.
            _newSaleCountdown.Cancel(false);
            base.ViewClosed();
        }
    }
}
