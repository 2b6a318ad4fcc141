/*
 * Prints receipts, kitchen tickets, cash drawer slips, order numbers, reports, account payments
 * and gift cards by building HTML and passing it to PrinterHelper.PrintHtml under this printer's
 * Name. Plain text and vouchers go through a System.Drawing print document instead, and the cash
 * drawer is opened by sending raw ESC/POS bytes. Every print or drawer action is wrapped in a
 * delegate handed to PrintTaskQueue. Per-target settings come from _settingsHelper inside each
 * queued delegate. Receipt, kitchen, balance and order-number HTML is built before queueing, while
 * gift card, report and account-payment HTML is built inside the queued work.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Time;
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders;
using ZenbeNia.Windows.Service.Hardware.Printing;
using ZenbeNia.Windows.Service.Util;
using ZenbeNia.Public.Logic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BarcodeLib;
using System.Text;

namespace ZenbeNia.Windows.Service.Hardware
{
    class ImagePrinter : PrinterBase
    {
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly IStoreManager _storeManager;
        private readonly IImageCache _imageCache;
        private readonly ISystemSettings _systemSettings;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        /// <summary>
        /// Built from this printer and the injected settings; GetSettings(printer) returns margins
        /// and other options for a TargetPrinter, and the same helper is given to the settings
        /// controller.
        /// </summary>
        private PrinterSettingsHelper<ImagePrinterSettings> _settingsHelper;

        public ImagePrinter(string name, ISettings settings, ILookupService lookupService, ISyncService syncService,
            IUserSession userSession, IStoreManager storeManager, IImageCache imageCache, ISystemSettings systemSettings, IExtendedSettingsHelper extendedSettingsHelper)
            : base(name)
        {
            _settingsHelper = new PrinterSettingsHelper<ImagePrinterSettings>(this, settings);
            _lookupService = lookupService;
            _syncService = syncService;
            _userSession = userSession;
            _storeManager = storeManager;
            _imageCache = imageCache;
            _systemSettings = systemSettings;
            _extendedSettingsHelper = extendedSettingsHelper;
        }

        public override bool HasConfigController { get { return true; } }
        public override bool CanPrintText { get { return true; } }
        public override bool CanPrintGiftCard { get { return true; } }

        /// <summary>
        /// Returns true for any target printer, so callers may always request a drawer kick here.
        /// </summary>
        public override bool CanOpenCashDrawer(TargetPrinter printer)
        {
            return true;
        }

        /// <summary>
        /// Configuration is reported valid for every target without inspecting settings.
        /// </summary>
        public override bool ConfigIsValid(TargetPrinter printer)
        {
            return true;
        }

        public override PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new ImagePrinterSettingsController(viewService, messageBox, _settingsHelper, this);
        }

        public override void OpenCashDrawer(TargetPrinter printer)
        {
            // The drawer kick is queued through PrintTaskQueue like the print jobs rather than
            // sent directly.
            PrintTaskQueue.Queue(RealOpenCashDrawer);
        }

        private void RealOpenCashDrawer()
        {
            // Sends the ESC/POS drawer-open sequence as raw bytes to the printer named Name,
            // bypassing the HTML and print-document paths.
            RawPrinterHelper.SendBytesToPrinter(EscPosDataBuilder.OpenCashDrawer, Name);
        }

        public override void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction, bool customerBalancesCurrent, bool calculateLoyalty, Payment refundPayment = null)
        {
            // Logo markup is fetched from the synced profile and image cache; the generator
            // receives whatever TryGet returns.
            var logoHtml = HtmlPrinterLogo.TryGet(_syncService, _imageCache);
            // The customer is looked up only when the sale has a CustomerId; the int cast follows
            // the null check.
            Customer customer = sale.CustomerId == null ? null : _lookupService.LookupCustomer((int)sale.CustomerId);
            // Only products referenced by the sale's items are passed; if Items is null an empty
            // id array is used. The timestamp is taken now, on the calling thread.
            string htmlReceipt = ReceiptGenerator.Html(_syncService.BusinessProfile, sale,
                _syncService.ProductCategories, _syncService.GetProducts(sale?.Items?.Select(i => i.ProductId) ?? new int[0]),
                customer, _userSession.CurrentSession?.ToStaff(), _storeManager.GetStoreSafe(sale.StoreId), new LocalDateTime(DateTime.Now), true, logoHtml, refundPayment, customerBalancesCurrent, calculateLoyalty);

            // An optional ReceiptCss extended setting is appended as a trailing style block, so
            // its rules come after the generator's own styles in the cascade.
            if (_extendedSettingsHelper.TryGetString("ReceiptCss", out string s))
            {
                htmlReceipt += "<style>" + s + "</style>";
            }

            // Settings are read when the queued task runs, not when the receipt is built, so a
            // settings change in between affects layout but not content.
            PrintTaskQueue.Queue(async () =>
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            });
        }

        public override void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult)
        {
            // Uses the store manager's current store rather than a store taken from a sale.
            string htmlReceipt = CashDrawerReceiptGenerator.ClosingBalance(closingBalance, _syncService.BusinessProfile, closingBalanceResult, new LocalDateTime(DateTime.Now), _storeManager.CurrentStore, true);
            PrintTaskQueue.Queue(async () =>
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            });
        }

        public override void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance)
        {
            // The starting-balance slip is labelled with the configured point name from system
            // settings.
            var htmlReceipt = CashDrawerReceiptGenerator.StartingBalance(startingBalance, _systemSettings.Values.PointName, true);
            PrintTaskQueue.Queue(async () =>
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            });
        }

        public override void PrintOrderNumber(TargetPrinter printer, int orderNumber)
        {
            string htmlOrderNumber = ReceiptGenerator.OrderNumberHtml(orderNumber, true);
            PrintTaskQueue.Queue(async () =>
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlOrderNumber);
            });
        }

        public override void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction)
        {
            Customer customer = sale.CustomerId == null ? null : _lookupService.LookupCustomer((int)sale.CustomerId);
            // Unlike PrintReceipt, the full product list is passed, and null categories fall back
            // to an empty array.
            string htmlReceipt = KitchenReceiptGenerator.Html(_syncService.BusinessProfile, "", sale, items, options, takeAway, ecommerceOrder, customer,
                    _syncService.ProductCategories ?? new ProductCategory[0],
                    _syncService.GetAllProducts().ToArray() ?? new Public.Model.Product[0],
                    _userSession.CurrentSession?.ToStaff(), new LocalDateTime(DateTime.Now), table,
                    _systemSettings.Values.PointName, true);

            // An optional KitchenCss extended setting is appended as a trailing style block,
            // mirroring ReceiptCss for receipts.
            if (_extendedSettingsHelper.TryGetString("KitchenCss", out string s))
            {
                htmlReceipt += "<style>" + s + "</style>";
            }

            PrintTaskQueue.Queue(async () =>
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            });
        }

        public override void PrintText(TargetPrinter printer, string text)
        {
            PrintTaskQueue.Queue(() =>
            {
                // Settings are resolved inside the queued action so margins reflect the values at
                // print time.
                var settings = _settingsHelper.GetSettings(printer);

                var pd = PrinterHelper.CreatePrintDocument(Name);

                pd.PrintPage += (s, e) =>
                {
                    // The layout box starts at (LeftMargin, TopMargin); its width is the printable
                    // width minus RightMargin. For example, a width of 280 with margins 10 and 10
                    // gives a box from x=10 to x=280, 270 wide. Height is the full printable
                    // height, not reduced by TopMargin.
                    RectangleF rectangle = new RectangleF(
                        settings.LeftMargin,
                        settings.TopMargin,
                        pd.DefaultPageSettings.PrintableArea.Width - settings.RightMargin,
                        pd.DefaultPageSettings.PrintableArea.Height);

                    // An 8-point generic monospace font keeps columns of fixed-width text rows
                    // aligned.
                    Font font = new Font(FontFamily.GenericMonospace, 8);

                    // DrawString wraps the text to the rectangle's width; the handler never sets
                    // HasMorePages, so each print renders a single page.
                    e.Graphics.DrawString(text, font, new SolidBrush(Color.Black), rectangle);
                };
                // Print raises PrintPage, which runs the drawing handler registered above.
                pd.Print();
            });
        }

        public override void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance)
        {
            PrintTaskQueue.Queue(async () =>
            {
                var sb = new StringBuilder();

                // Emits the shared receipt stylesheet first, with null as its second argument, so
                // the paragraphs below use the common classes.
                HtmlReceiptHelpers.AppendStyle(sb, null);

                var logoHtml = HtmlPrinterLogo.TryGet(_syncService, _imageCache);
                if (!string.IsNullOrEmpty(logoHtml))
                {
                    sb.Append(logoHtml);
                }
                HtmlReceiptHelpers.AppendHtmlNewLine(sb);
                HtmlReceiptHelpers.AppendParagraph(sb, _syncService.BusinessProfile.Name + " Gift Card", ModernPrintingFormat.Centered);
                HtmlReceiptHelpers.AppendHtmlNewLine(sb);
                HtmlReceiptHelpers.AppendParagraph(sb, "Balance " + Finance.Format(balance), ModernPrintingFormat.AlignedRelative);
                HtmlReceiptHelpers.AppendHtmlNewLine(sb);

                Barcode barcode = new Barcode();
                // Encodes the gift card number as a CODE128 barcode, 290 by 60 pixels, black bars
                // on white.
                Image Img = barcode.Encode(TYPE.CODE128, giftCardNumber, Color.Black, Color.White, 290, 60);
                sb.Append("<div style=\"text-align: center;\">");
                using (MemoryStream m = new MemoryStream())
                {
                    // The barcode image is encoded to PNG in memory and embedded as a base64 data
                    // URI, displayed 200px wide inside a centred div.
                    Img.Save(m, ImageFormat.Png);
                    sb.Append("<img class=\"logo\" src=\"data:image/png;charset=utf-8;base64, " + Convert.ToBase64String(m.ToArray()) + "\" style=\"display: block; margin 0 auto;\" width=\"200px\" />");
                }
                sb.Append("</div>");
                // Prints the number as readable text under the barcode as well.
                HtmlReceiptHelpers.AppendParagraph(sb, giftCardNumber, ModernPrintingFormat.Centered);
                HtmlReceiptHelpers.AppendHtmlNewLine(sb);
                HtmlReceiptHelpers.AppendHtmlNewLine(sb);
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), sb.ToString());
            });
        }

        public override void PrintReport(TargetPrinter printer, ZTapeReport report, string title)
        {
            PrintTaskQueue.Queue(async () =>
            {
                // Report HTML is generated inside the queued task, so generation also happens on
                // the queue's side.
                string htmlReceipt = ReportGenerator.HtmlFull(report, _syncService.BusinessProfile, title);
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            });
        }

        public override void PrintAccountPaid(TargetPrinter printer, Customer customer, Payment payment, decimal newBalance)
        {
            PrintTaskQueue.Queue(async () =>
            {
                // Account payment HTML is likewise built inside the queued task, with the
                // customer's new balance passed through.
                var html = CashDrawerReceiptGenerator.AccountPaymentHtml(customer, _syncService.BusinessProfile, payment, newBalance, true);
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), html);
            });
        }

        public override void PrintVoucher(object voucher)
        {
            // Voucher rows are joined with newlines and routed through PrintText on the receipt
            // target, so vouchers use the monospace text path rather than HTML.
            PrintText(TargetPrinter.Receipt, string.Join(Environment.NewLine, EpayHelpers.GetReceiptRows(voucher)));
        }
    }
}
