/*
 * Turns point-of-sale events into printed output on a Windows printer addressed by its name.
 * Receipts, kitchen tickets, cash drawer slips, gift cards, reports and account payments are
 * rendered as HTML and passed to PrinterHelper.PrintHtml. Plain text and EziPay vouchers are drawn
 * directly with GDI+ on a PrintDocument, and the cash drawer is opened with raw ESC/POS bytes.
 * Almost every job goes through PrintTaskQueue, but tokens are printed directly through
 * TokenPrintingProcessor. Margins and copies come from one PrinterSettingsHelper, which the
 * settings controller shares and saves to.
 */
using BarcodeLib;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Settings.TokenPrinting;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.AppLogic.Stores;
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.IO;
using ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Windows.Hardware.Printing.TokenPrinting;
using ZenbeNia.Windows.Service.Hardware.Printing;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;

namespace ZenbeNia.Windows.Hardware.Printing.Image
{
    /// <summary>
    /// A printer driven through the Windows print system by its Name. It claims support for text,
    /// gift cards and cash drawers on every target.
    /// </summary>
    internal class ImagePrinter : PrinterBase
    {
        private readonly ILogger _logger = LogManager.Get<ImagePrinter>();
        /// <summary>
        /// These services supply the business profile, products, customers, staff, stores, images
        /// and extended settings that the document generators need.
        /// </summary>
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly IStoreManager _storeManager;
        private readonly IImageCache _imageCache;
        private readonly ISystemSettings _systemSettings;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;

        /// <summary>
        /// The settings helper is built over this instance and the given settings.
        /// CreateConfigureController later hands this same helper to the settings screen, so values
        /// saved there are what later print jobs read.
        /// </summary>
        public ImagePrinter(string name, ISettings settings, ILookupService lookupService, ISyncService syncService, IUserSession userSession, IStoreManager storeManager, IImageCache imageCache, ISystemSettings systemSettings, IExtendedSettingsHelper extendedSettingsHelper) : base(name)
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

        /// <summary>
        /// Holds one ImagePrinterSettings per TargetPrinter. Most jobs call GetSettings inside the
        /// queued task, so they use the settings that are current when the job runs, not when it
        /// was queued.
        /// </summary>
        private PrinterSettingsHelper<ImagePrinterSettings> _settingsHelper;

        public override bool HasConfigController => true;
        public override bool CanPrintText => true;
        public override bool CanPrintGiftCard => true;
        /// <summary>
        /// This returns true for every target printer, and OpenCashDrawer ignores its printer
        /// argument.
        /// </summary>
        public override bool CanOpenCashDrawer(TargetPrinter printer) => true;
        public override bool ConfigIsValid(TargetPrinter printer) => true;

        public override PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new ImagePrinterSettingsController(viewService, messageBox, _settingsHelper, this);
        }

        public override void OpenCashDrawer(TargetPrinter printer)
        {
            // The work is queued so the drawer command takes its place in order with print jobs
            // already waiting.
            PrintTaskQueue.Queue(RealOpenCashDrawer);
        }

        private void RealOpenCashDrawer()
        {
            // The kick command is sent as raw bytes to the printer named Name, so it skips the
            // HTML and GDI+ rendering that other jobs use.
            RawPrinterHelper.SendBytesToPrinter(EscPosDataBuilder.OpenCashDrawer, Name);
        }

        public override void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction, bool customerBalancesCurrent, bool calculateLoyalty, Payment refundPayment = null, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            // The logo is fetched only when a business profile exists and has the Logo receipt
            // setting. A null profile or a missing setting yields an empty string.
            var logo = _syncService.BusinessProfile?.HasReceiptSetting(ReceiptSettings.Logo) ?? false ? HtmlPrinterLogo.TryGet(_syncService, _imageCache) : string.Empty;
            // A customer is looked up only when the sale has a CustomerId. Otherwise null is
            // passed to the generator.
            var customer = sale.CustomerId == null ? null : _lookupService.LookupCustomer(sale.CustomerId.Value);
            // Products are fetched only for the IDs of the sale's items, with an empty ID array
            // when Items is null. The timestamp is local time taken when this method runs, not
            // when the job prints.
            var htmlReceipt = ReceiptGenerator.Html(_syncService.BusinessProfile, sale, _syncService.ProductCategories, _syncService.GetProducts(sale?.Items?.Select(i => i.ProductId) ?? new int[0]), customer, _userSession.CurrentSession?.ToStaff(), _storeManager.GetStoreSafe(sale.StoreId), new Public.Model.Time.LocalDateTime(DateTime.Now), style: true, logo: logo, refundPayment: refundPayment, customerBalancesCurrent: customerBalancesCurrent, calculateLoyalty: calculateLoyalty, splitItems: splitItems, peopleSplitPayments: peopleSplitPayments);
            // The optional ReceiptCss extended setting goes in a style block after the receipt.
            // Because it comes later in the document, its rules win over earlier rules of equal
            // specificity.
            if (_extendedSettingsHelper.TryGetString("ReceiptCss", out var css))
            {
                htmlReceipt += "<style>" + css + "</style>";
            }

            // The HTML is built on the caller's thread. Only the printing itself waits in the
            // queue.
            async Task task()
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            }

            PrintTaskQueue.Queue(task);
        }

        public override void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult, Staff staff)
        {
            // The store is the store manager's current store, not one taken from a sale.
            var htmlReceipt = CashDrawerReceiptGenerator.ClosingBalance(closingBalance, _syncService.BusinessProfile, closingBalanceResult, new Public.Model.Time.LocalDateTime(DateTime.Now), _storeManager.CurrentStore, staff, style: true);
            async Task task()
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            }

            PrintTaskQueue.Queue(task);
        }

        public override void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance, Staff staff)
        {
            var htmlReceipt = CashDrawerReceiptGenerator.StartingBalance(startingBalance, _systemSettings.Values.PointName, staff, style: true);

            async Task task()
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            }

            PrintTaskQueue.Queue(task);
        }

        public override void PrintOrderNumber(TargetPrinter printer, int orderNumber)
        {
            var text = ReceiptGenerator.OrderNumberHtml(orderNumber, style: true);
            async Task task()
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), text);
            }

            PrintTaskQueue.Queue(task);
        }

        public override void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction)
        {
            var customer = sale.CustomerId == null ? null : _lookupService.LookupCustomer(sale.CustomerId.Value);
            // Either lookup may leave its value null when the setting is absent. A null
            // printer-name map passes a null kitchen name, and a missing course config becomes a
            // default CourseConfig.
            _extendedSettingsHelper.TryGetObject<KitchenPrinterNames>("KitchenPrinterNames", out var kitchenPrinterNames);
            _extendedSettingsHelper.TryGetObject<CourseConfig>("CourseConfig", out var courseConfig);

            // Kitchen tickets get an empty logo, whatever the receipt logo setting is.
            var htmlReceipt = KitchenReceiptGenerator.Html(
                _syncService.BusinessProfile,
                "", // logo
                sale,
                items,
                options ,
                takeAway,
                ecommerceOrder,
                customer,
                _syncService.ProductCategories ?? new ProductCategory[0],
                _syncService.GetAllProducts().ToArray() ?? new Product[0],
                _userSession.CurrentSession?.ToStaff(),
                new Public.Model.Time.LocalDateTime(DateTime.Now),
                table,
                _systemSettings.Values.PointName,
                kitchenPrinterNames != null ? Public.AppLogic.Helpers.KitchenPrintHelpers.GetKitchenPrinterName(kitchenPrinterNames, printer) : null,
                courseConfig ?? new CourseConfig(),
                style: true
            );

            // KitchenCss works like ReceiptCss, as a trailing style block that overrides earlier
            // rules.
            if (_extendedSettingsHelper.TryGetString("KitchenCss", out var css))
            {
                htmlReceipt += "<style>" + css + "</style>";
            }

            async Task task()
            {
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            }

            PrintTaskQueue.Queue(task);
        }

        public override void PrintText(TargetPrinter printer, string text)
        {
            // The whole job, including settings lookup and document creation, runs inside the
            // queued task. The settings screen's Test button reaches this method.
            PrintTaskQueue.Queue(() =>
            {
                var printerSettings = _settingsHelper.GetSettings(printer);
                var pd = PrinterHelper.CreatePrintDocument(Name);
                pd.PrintPage += (s, e) =>
                {
                    // The layout box starts at the left and top margins. Its width is the
                    // printable width minus the right margin, so a printable width of 280 with
                    // left 10 and right 15 gives a box from x=10 that is 265 wide.
                    RectangleF textArea = new RectangleF(
                        printerSettings.LeftMargin,
                        printerSettings.TopMargin,
                        pd.DefaultPageSettings.PrintableArea.Width - printerSettings.RightMargin,
                        pd.DefaultPageSettings.PrintableArea.Height);

                    Font printFont = new Font("Lucida Sans Typewriter", 8);
                    // PrintPage never sets HasMorePages, so the job is one page. DrawString wraps
                    // the text inside the box, and text that does not fit is not printed.
                    e.Graphics.DrawString(text, printFont, new SolidBrush(System.Drawing.Color.Black), textArea);
                };
                pd.Print();
            });
        }

        public override void PrintCashInOutReceipt(TargetPrinter printer, decimal amount, Staff staff, CashWidthDrawalType type, string notes)
        {
            var htmlReceipt = CashDrawerReceiptGenerator.CashInOut(amount, _systemSettings.Values.PointName, staff, type, notes, true);
            // The lambda returns PrintHtml's task directly, so the queue awaits the print without
            // the async wrapper used elsewhere.
            PrintTaskQueue.Queue(() => PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt));
        }

        public override void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance, string message, DateTime? expiryDate = null, Public.Model.Time.UtcDateTime dateSold = null)
        {
            // The gift card HTML is built inside the queued task, from a style block, an optional
            // logo, a title, the balance, a barcode, the card number, an optional expiry and a
            // message.
            PrintTaskQueue.Queue(async () =>
            {
                var stringBuilder = new StringBuilder();
                HtmlReceiptHelpers.AppendStyle(stringBuilder, null);

                // The logo is tried here whatever the Logo receipt setting is. It is appended only
                // when TryGet returns a non-empty string.
                var header = HtmlPrinterLogo.TryGet(_syncService, _imageCache);
                if (!string.IsNullOrEmpty(header))
                {
                    stringBuilder.Append(header);
                }

                HtmlReceiptHelpers.AppendHtmlNewLine(stringBuilder);
                HtmlReceiptHelpers.AppendParagraph(stringBuilder, _syncService.BusinessProfile.Name + " Gift Card", ModernPrintingFormat.Center | ModernPrintingFormat.Bold);
                HtmlReceiptHelpers.AppendHtmlNewLine(stringBuilder);
                HtmlReceiptHelpers.AppendParagraph(stringBuilder, "Balance " + Finance.Format(balance), ModernPrintingFormat.Center);
                HtmlReceiptHelpers.AppendHtmlNewLine(stringBuilder);

                // The card number is encoded as a Code 128 barcode image of 290 by 60 pixels,
                // black on white.
                var barCodeImage = new Barcode().Encode(TYPE.CODE128, giftCardNumber, Color.Black, Color.White, 290, 60);
                stringBuilder.Append("<div style=\"text-align: center;\">");
                using (var ms = new MemoryStream())
                {
                    barCodeImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    // The PNG is embedded as a base64 data URI and shown 200px wide, so the
                    // printed image is a scaled-down copy of the 290px render.
                    stringBuilder.Append("<img class=\"logo\" src=\"data:image/png;charset=utf-8;base64, " + Convert.ToBase64String(ms.ToArray()) + "\" style=\"display: block; margin 0 auto;\" width=\"200px\" />");
                }
                stringBuilder.Append("</div>");

                HtmlReceiptHelpers.AppendParagraph(stringBuilder, giftCardNumber, ModernPrintingFormat.Center | ModernPrintingFormat.Bold);
                HtmlReceiptHelpers.AppendHtmlNewLine(stringBuilder);
                // The expiry line appears only when a date is given. ToShortDateString formats it
                // in the current culture.
                if (expiryDate.HasValue)
                    HtmlReceiptHelpers.AppendParagraph(stringBuilder, "Expires " + expiryDate.Value.ToShortDateString(), ModernPrintingFormat.Center);
                if (!string.IsNullOrEmpty(message))
                    HtmlReceiptHelpers.AppendParagraph(stringBuilder, message);
                HtmlReceiptHelpers.AppendHtmlNewLine(stringBuilder);

                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), stringBuilder.ToString());
            });
        }

        public override void PrintReport(TargetPrinter printer, ZTapeReport report, string title)
        {
            PrintTaskQueue.Queue(async () =>
            {
                // The report HTML is generated inside the queued task, so the generation work
                // happens when the job runs.
                var html = ReportGenerator.HtmlFull(report, _syncService.BusinessProfile, title);
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), html);
            });
        }

        public override void PrintAccountPaid(TargetPrinter printer, Customer customer, Payment payment, decimal newBalance)
        {
            PrintTaskQueue.Queue(async () =>
            {
                var htmlReceipt = CashDrawerReceiptGenerator.AccountPaymentHtml(customer, _syncService.BusinessProfile, payment, newBalance, style: true);
                await PrinterHelper.PrintHtml(Name, _settingsHelper.GetSettings(printer), htmlReceipt);
            });
        }

        /// <summary>
        /// Tokens bypass PrintTaskQueue. Each generated item is sent to TokenPrintingProcessor in
        /// turn on the calling thread.
        /// </summary>
        public override void PrintToken(TokenSettings tokenSettings, SaleItem[] items)
        {
            var generator = new TokenGenerator(tokenSettings);
            // The product array is built in the same order as the items, so product i belongs to
            // item i.
            var printItems = generator.Generate(string.Empty, items, items.Select(i => i.ProductId).Select(pid => _lookupService.LookupProductSafe(pid)).ToArray());
            foreach (var printItem in printItems)
            {
                TokenPrintingProcessor.PrintItem(tokenSettings, printItem, Name);
            }
        }

        public override void PrintEziPayVoucher(object voucher, SaleItem item, Product product, long saleId)
        {
            // The voucher rows are joined with Environment.NewLine into one block that DrawString
            // lays out line by line.
            var voucherText = string.Join(Environment.NewLine, EziPayHelpers.GetReceiptRows(voucher, saleId));
            var voucherHasLogo = !string.IsNullOrEmpty(product.Picture) && EziPayHelpers.HasLogo(voucher);

            PrintTaskQueue.Queue(() =>
            {
                // Voucher settings always come from the Receipt target, since this method takes no
                // target printer.
                var printerSettings = _settingsHelper.GetSettings(TargetPrinter.Receipt);
                var pd = PrinterHelper.CreatePrintDocument(Name);
                pd.PrintPage += (s, e) =>
                {
                    RectangleF textArea = new RectangleF(
                        printerSettings.LeftMargin,
                        printerSettings.TopMargin,
                        pd.DefaultPageSettings.PrintableArea.Width - printerSettings.RightMargin,
                        pd.DefaultPageSettings.PrintableArea.Height);

                    Font printFont = new Font("Lucida Sans Typewriter", 8);

                    // A picture is drawn only when the product names one and the image cache
                    // returns a local file for it.
                    if (!string.IsNullOrEmpty(product.Picture) && _imageCache.TryGetOrSyncDownload(product.Picture, out var image))
                    {
                        try
                        {
                            using (var i = System.Drawing.Image.FromFile(image))
                            {
                                // The picture is drawn at half its pixel size by integer division,
                                // so 301 by 121 becomes 150 by 60.
                                int width = (i.Width / 2);
                                int height = (i.Height / 2);

                                RectangleF imageArea = new RectangleF(
                                    textArea.X,
                                    textArea.Y,
                                    width,
                                    height);
                                e.Graphics.DrawImage(i, imageArea);

                                // The text box moves down by the picture height plus 10, so the
                                // voucher text starts below the picture.
                                textArea = new RectangleF(
                                    textArea.X,
                                    textArea.Y + height + 10,
                                    textArea.Width,
                                    textArea.Height);
                            }
                        }
                        catch (Exception ex)
                        {
                            // When the picture fails to load or draw, the error is logged and
                            // printing continues. Because the text box is moved only after
                            // DrawImage succeeds, the text then starts at the top margin.
                            _logger.Exception("PrintVoucher Image Error", ex);
                        }
                    }

                    e.Graphics.DrawString(voucherText, printFont, new SolidBrush(System.Drawing.Color.Black), textArea);
                };
                pd.Print();
            });
        }
    }
}
