/*
 * Builds HTML for each kind of document from the receipt, report and cash drawer generators, puts
 * most of it inside WrapReceipt's styled page and hands it to QueuePrint. QueuePrint runs on
 * PrintTaskQueue. It gets the device access layer the first time it is needed, then initialises
 * the printer, feeds TopMargin, renders the HTML into one bitmap of Width pixels, feeds
 * BottomMargin and starts the print. A failure in any of these steps, including a non-zero status
 * from Start, reaches ShowPrintError. ShowPrintError asks Retry or Cancel Print on the UI thread
 * and queues the same HTML again on Retry. The layout comes from a JalreraPrinterSettings over
 * ISettings, which the configure controller edits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Com.Izettle.Html2bitmap;
using Com.Izettle.Html2bitmap.Content;
using ZenbeNia.Droid.Hardware.Printing.Jalrera;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.AppLogic.ThirdParty;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Epay.Epay.Response;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings;
using ZenbeNia.Public.Model.Settings.TokenPrinting;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.AppLogic.ImageCache;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;
using EscPosPrinter = ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;

namespace ZenbeNia.Droid.Hardware.Printing
{
    /// <summary>
    /// Prints every document type on the terminal's built-in printer by rendering HTML to one
    /// bitmap, then sending it through the JALRERA device access layer. Cash drawer and gift card
    /// operations are not supported.
    /// </summary>
    class JalreraPrinter : IPrinter
    {
        /// <summary>
        /// Used only to log image and barcode errors from the EziPay voucher and PrintBarcode,
        /// which print on or give up without showing the error dialog.
        /// </summary>
        private readonly ILogger _log = LogManager.Get<JalreraPrinter>();

        readonly ISyncService _syncService;
        readonly ILookupService _lookupService;
        readonly IUserSession _userSession;
        readonly ISystemSettings _systemSettings;
        readonly IStoreManager _storeManager;
        readonly JalreraPrinterSettings _settings;
        readonly IImageCache _imageCache;
        readonly IExtendedSettingsHelper _extendedSettingsHelper;
        readonly IPrinterHtmlBarcodeGenerator _htmlBarcodeGenerator;
        /// <summary>
        /// Filled inside the queued job on the first print and reused afterwards. If GetDal throws,
        /// the field stays null, so the next job tries again.
        /// </summary>
        private Com.Jalrera.Dal.IDAL _dal;

        public string Name => "JALRERA On Device";

        public string Error { get; }

        public bool SupportsCashDrawer => false;
        public bool HasConfigController => true;

        public bool CanPrintText
        {
            get
            {
                return true;
            }
        }

        public bool CanPrintGiftCard => false;

        /// <summary>
        /// No per-target setup is needed, so every TargetPrinter counts as valid.
        /// </summary>
        public bool ConfigIsValid(TargetPrinter printer)
        {
            return true;
        }


        public JalreraPrinter(ISyncService syncService, ILookupService lookupService, IUserSession userSession,
            ISystemSettings systemSettings, IStoreManager storeManager, ISettings settings, IImageCache imageCache, IPrinterHtmlBarcodeGenerator printerHtmlBarcodeGenerator)
        {
            _syncService = syncService;
            _lookupService = lookupService;
            _userSession = userSession;
            _systemSettings = systemSettings;
            _storeManager = storeManager;
            _imageCache = imageCache;
            _htmlBarcodeGenerator = printerHtmlBarcodeGenerator;
            // This wrapper is handed to the configure controller, and QueuePrint reads Width,
            // margins and Scale from it on each job.
            _settings = new JalreraPrinterSettings(settings);
            // Resolved from IoC here instead of being injected, so the controller's test printer,
            // built with null services, still gets one.
            _extendedSettingsHelper = IoC.Resolve<IExtendedSettingsHelper>();
        }

        public void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance, Staff staff)
        {
            var receipt = CashDrawerReceiptGenerator.StartingBalance(startingBalance, _systemSettings.Values.PointName, staff, false);
            var html = WrapReceipt(receipt);

            // No-op callbacks: the caller waits on nothing, and Cancel Print just drops the job.
            QueuePrint(html, () => { }, () => { });
        }

        public void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult, Staff staff)
        {
            var receipt = CashDrawerReceiptGenerator.ClosingBalance(closingBalance, _syncService.BusinessProfile,
                closingBalanceResult, new LocalDateTime(DateTime.Now), _storeManager.CurrentStore, staff, false);
            var html = WrapReceipt(receipt);

            QueuePrint(html, () => { }, () => { });
        }

        public void PrintCashInOutReceipt(TargetPrinter printer, decimal amount, Staff staff, CashWidthDrawalType type, string notes)
        {
            var receipt = CashDrawerReceiptGenerator.CashInOut(amount, _systemSettings.Values.PointName, staff, type, notes, false);
            var html = WrapReceipt(receipt);

            QueuePrint(html, () => { }, () => { });
        }

        public void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction,
            bool customerBalancesCurrent, bool calculateLoyalty, Payment refund = null, SplitItem[] splitItems = null,
            PeopleSplitPayment peopleSplitPayments = null)
        {
            var store = _storeManager.GetStoreSafe(sale.StoreId);
            // The customer is looked up only when the sale has a CustomerId.
            var customer = sale.CustomerId != null ? _lookupService.LookupCustomer(sale.CustomerId.Value) : null;
            var html = ReceiptGenerator.Html(
                _syncService.BusinessProfile, 
                sale,
                _syncService.ProductCategories,
                _syncService.GetProducts((sale.Items?.Select(i => i.ProductId)) ?? Array.Empty<int>()),
                customer, 
                _userSession.CurrentSession?.ToStaff(),
                store,
                sale.GetSaleTime(),
                refundPayment: refund,
                customerBalancesCurrent: customerBalancesCurrent,
                calculateLoyalty: calculateLoyalty,
                splitItems: splitItems,
                peopleSplitPayments:peopleSplitPayments);

            html = WrapReceipt(html);
            // completedAction goes in as both success and cancel, so the caller hears back once,
            // either after the print starts cleanly or after the user cancels. Retries do not call
            // it.
            QueuePrint(html, completedAction, completedAction);
        }

        /// <summary>
        /// Places the body inside a page whose style is HtmlReceiptHelpers.Style, then fixed 22px
        /// and 26px font sizes, then customCss. Later CSS rules of equal specificity win, so
        /// customCss can override the earlier ones. A null scaling falls back to the saved Scale
        /// (default 1.6); PrintText passes 1.35 and the EziPay prints pass 1.24.
        /// </summary>
        private string WrapReceipt(string html, string customCss = "", decimal? scaling = null)
        {
            var uncodedHtml = @"<html>
               <head><style> " + HtmlReceiptHelpers.Style + @" * {  font-size: 22px; } p.large {  font-size: 26px; } " + (customCss ?? string.Empty) + @"</style></head>
               <body>
                        " + html + @"
               </body>
            </html>
            ";
            // The scale goes into the whole wrapped page, so it applies on top of the fixed font
            // sizes above.
            return EscPosPrinter.EscPosPrinterBase.InsertScaling(uncodedHtml, scaling ?? _settings.Scale);
        }


        public void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options, 
            TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction)
        {
            // When the KitchenPrinterNames or CourseConfig settings are missing, the printer name
            // stays null and courses use a default CourseConfig.
            _extendedSettingsHelper.TryGetObject<Public.Model.Settings.KitchenPrinterNames>("KitchenPrinterNames", out var names);
            var printerName = names != null ? KitchenPrintHelpers.GetKitchenPrinterName(names, printer) : null;

            _extendedSettingsHelper.TryGetObject<ZenbeNia.Public.Model.CourseConfig>("CourseConfig", out var config);
            config ??= new ZenbeNia.Public.Model.CourseConfig();
            var staff = _userSession.CurrentSession?.ToStaff();
            var dateTime = new LocalDateTime(DateTime.Now);
            var customer = sale.CustomerId.HasValue ? _syncService.GetCustomer(sale.CustomerId.Value) : null;

            var html = KitchenReceiptGenerator.Html(
                _syncService.BusinessProfile,
                string.Empty,
                sale,
                items,
                options,
                takeAway,
                ecommerceOrder,
                customer,
                _syncService.ProductCategories,
                _syncService.GetProducts(sale.Items.Select(i => i.ProductId)),
                staff, 
                dateTime, 
                table,
                _systemSettings.Values.PointName,
                printerName,
                courseNames:config);

            // Kitchen tickets skip WrapReceipt. They get neither the shared style nor the saved
            // Scale, and always use a scale of 2.
            html = EscPosPrinter.EscPosPrinterBase.InsertScaling(html, scale: 2);

            QueuePrint(html, completedAction, completedAction);
        }

        /// <summary>
        /// Runs the print on PrintTaskQueue. Any failure, whether from setup, rendering or a
        /// non-zero status from Start, goes to ShowPrintError with the HTML so the job can be
        /// retried. Success is invoked when Start returns zero.
        /// </summary>
        private void QueuePrint(string html, Action success, Action cancel)
        {
            // The closure captures html and both callbacks, so a retry or a later job runs with
            // the same values.
            PrintTaskQueue.Queue(() =>
            {
                try
                {
                    if (_dal == null)
                    {
                        _dal = Com.Jalrera.Neptunelite.Api.NeptuneLiteUser.Instance.GetDal(Android.App.Application.Context);
                    }

                    var printer = _dal.Printer;
                    // Order matters: Init first, then the top feed, the bitmap and the bottom
                    // feed, and Start last, which runs the job and returns its status.
                    printer.Init();

                    printer.Step(_settings.TopMargin);

                    var convertor = new Html2Bitmap.Builder();
                    // The current view supplies the context for rendering the HTML, so a view must
                    // be active when the job runs.
                    convertor.SetContext(ViewBase.Current);
                    convertor.SetContent(WebViewContent.Html(html));
                    // The bitmap is Width pixels wide (default 400), so Width must match the
                    // paper's printable width in dots for the output to fit. The height follows
                    // the content.
                    convertor.SetBitmapWidth(_settings.Width);

                    // The bitmap is disposed as soon as PrintBitmap returns, before Start is
                    // called.
                    using (var bitmap = convertor.Build().Bitmap)
                    {
                        printer.PrintBitmap(bitmap);
                    }

                    printer.Step(_settings.BottomMargin);

                    var statusCode = printer.Start();
                    // Zero is success. Each listed code becomes an exception with its message, and
                    // any other value, for example 7, becomes "Unknown status 7". Every exception
                    // lands in the catch below.
                    switch (statusCode)
                    {
                        case 0:
                            break;
                        case 1:
                            throw new Exception("Printer is busy");
                        case 2:
                            throw new Exception("Out of paper");
                        case 3:
                            throw new Exception("The format of print data packet error");
                        case 4:
                            throw new Exception("Printer malfunction");
                        case 8:
                            throw new Exception("Printer overheat");
                        case 9:
                            throw new Exception("Battery is too low");
                        case -2:
                            throw new Exception("Data package is too long");
                        case -4:
                            throw new Exception("The printer has not installed font library");
                        case -5:
                            throw new Exception("Cover open error");
                        case -6:
                            throw new Exception("Cut jam error");
                        case -16:
                            throw new Exception("Printing is unfinished");
                        default:
                            throw new Exception("Unknown status " + statusCode);
                    }
                }
                catch (Exception ex)
                {
                    // The job then completes normally, so the queue moves on. Whether the work is
                    // tried again is left to the user's answer in ShowPrintError.
                    this.ShowPrintError(html, ex.Message, success, cancel);
                    return Task.CompletedTask;
                }

                // Invoked outside the try, so a failing callback never offers to print the job
                // again; the queue logs it and keeps going.
                success?.Invoke();
                return Task.CompletedTask;
            });
        }

        private void ShowPrintError(string html, string message, Action success, Action cancel)
        {
            // The message box needs the UI thread, so the question runs there and not on the print
            // queue.
            ViewBase.Current.RunOnUiThread(async () =>
            {
                var answer = await new Platform.MessageBox().ShowQuestion("Error Printing", message, "Retry", "Cancel Print", MessageBoxButtonStyle.AreYouSure);
                switch (answer)
                {
                    // Button1 is Retry. It queues the same HTML and callbacks again, so failures
                    // can repeat until the print works or the user cancels.
                    case MessageBoxButton.Button1:
                        QueuePrint(html, success, cancel);
                        break;
                    case MessageBoxButton.Button2:
                        // Any answer other than the two buttons invokes neither callback, so a
                        // receipt's completedAction would not run.
                        cancel?.Invoke();
                        break;
                }
            });
        }
        
        public bool CanOpenCashDrawer(TargetPrinter printer)
        {
            return false;
        }

        public void OpenCashDrawer(TargetPrinter printer)
        {
        }

        /// <summary>
        /// This two-argument overload does nothing, while the overload with a balance throws
        /// NotSupportedException.
        /// </summary>
        public void PrintGiftCard(TargetPrinter printer, string giftCardNumber)
        {
        }

        public override string ToString() => Name;

        public PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new JalreraConfigureController(viewService, messageBox, _settings);
        }

        public void PrintText(TargetPrinter printer, string text)
        {
            PrintTextActual(printer, text, 1.35m);
        }

        private void PrintTextActual(TargetPrinter printer, string text, decimal? textScale = null)
        {
            // CRLF is replaced first, so "a\r\nb" becomes "a<br />b" with a single break;
            // replacing lone LF first would leave a stray CR before the break.
            var html = text.Replace("\r\n", "<br />").Replace("\n", "<br />");
            html = WrapReceipt(html, "* { font-family: monospace; font-weight: bold; }", textScale);
            // Null callbacks: QueuePrint's success?.Invoke skips them, and ShowPrintError's Cancel
            // Print does nothing further.
            QueuePrint(html, null, null);
        }

        public void PrintHtml(TargetPrinter printer, string html)
        {
            // The HTML is sent unchanged, without WrapReceipt, so it gets none of the shared style
            // or the saved Scale.
            QueuePrint(html, null, null);
        }

        /// <summary>
        /// Printing of gift card is not supported.
        /// </summary>
        public void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance, string message,
            DateTime? expiryDate = null, UtcDateTime dateSold = null)
        {
            throw new NotSupportedException();
        }

        public void PrintReport(TargetPrinter printer, ZTapeReport report, string title)
        {
            var html = ReportGenerator.Html(report, _syncService.BusinessProfile, title);
            html = WrapReceipt(html);
            QueuePrint(html, () => { }, () => { });
        }

        public void PrintAccountPaid(TargetPrinter printer, Customer customer, Payment payment, decimal newBalance)
        {
            var html = CashDrawerReceiptGenerator.AccountPaymentHtml(customer, _syncService.BusinessProfile, payment,
                newBalance, false);
            html = WrapReceipt(html);
            QueuePrint(html, () => { }, () => { });
        }

        public void PrintOrderNumber(TargetPrinter printer, int orderNumber)
        {
            var html = ReceiptGenerator.OrderNumberHtml(orderNumber);
            html = WrapReceipt(html);
            QueuePrint(html, () => { }, () => { });
        }

        public void PrintEziPayVoucher(object voucher, SaleItem item, Product product, long saleId)
        {
            var receiptRows = EziPayHelpers.GetReceiptRows(voucher, saleId);
            // The rows are joined with newlines and then turned into <br /> breaks below.
            var message = string.Join(Environment.NewLine, receiptRows);

            var css = "* { font-family: monospace; font-weight: bold; }" + Environment.NewLine;
            css += "h1 { font-size: 28px; font-weight: bold; text-align: center; }";

            var html = message.Replace("\r\n", "<br />").Replace("\n", "<br />");

            // The picture is added only when the product has one and the cache returns a local
            // path. A read failure is logged, and the voucher prints without it.
            if (!string.IsNullOrEmpty(product.Picture) &&
                _imageCache.TryGetOrSyncDownload(product.Picture, out var imagePath))
            {
                try
                {
                    // The image is inlined as a base64 data URI because the page is rendered from
                    // an HTML string, so it must carry its own image data.
                    html = "<div style=\"text-align: center; margin-bottom: 10px;\">" +
                           "<img class=\"logo\" src=\"data:image/png;charset=utf-8;base64, " +
                           Convert.ToBase64String(System.IO.File.ReadAllBytes(imagePath)) +
                           "\" style=\"display: block; max-width: 280px;\" />" +
                           "</div>" + html;
                }
                catch (Exception ex)
                {
                    _log.Exception("PrintVoucher Image Error", ex);
                }
            }

            try
            {
                var code = EpayHelpers.GetCode(item, product, EpayExtensions.GetEpaySettings(product));
                // A barcode is added only when the product has a Code, exactly one multi code, and
                // the code parses as a long. For example, "12345" gets a barcode and "AB12" does
                // not. Any exception here is logged and the voucher prints without it.
                if (!string.IsNullOrEmpty(product.Code) && product.GetMultiCodes().Count() == 1 &&
                    long.TryParse(code, out var codeInt))
                {
                    var barcodeHtml = GenerateBarcodeHtml(codeInt, 30, 350);
                    html += "<div style=\"text-align: center; margin-bottom: 10px;\">&nbsp;</div>";
                    html += barcodeHtml;
                }
            }
            catch (Exception ex)
            {
                _log.Exception("PrintVoucher Barcode Error", ex);
            }

            // The voucher uses the fixed 1.24 scale, not the saved Scale.
            html = WrapReceipt(html, css, 1.24m);

            QueuePrint(html, null, null);
        }

        public void PrintEziPayMerchant(string[] merchantReceiptRows, bool isDuplicate = false)
        {
            // AddDuplicateRow receives isDuplicate along with the merchant rows.
            var rows = EziPayHelpers.AddDuplicateRow(merchantReceiptRows, isDuplicate);
            var message = string.Join(Environment.NewLine, rows);

            var css = "* { font-family: monospace; font-weight: bold; }" + Environment.NewLine;
            css += "h1 { font-size: 28px; font-weight: bold; text-align: center; }";

            var html = message.Replace("\r\n", "<br />").Replace("\n", "<br />");
            html = WrapReceipt(html, css, 1.24m);

            QueuePrint(html, null, null);
        }

        public void PrintEpayVoucher(SaleDirectResponse receipt, Public.Model.Epay.Epay.EpayProduct epayProduct)
        {
            // The Epay HTML goes to QueuePrint as built, without WrapReceipt.
            var html = new EpayReceiptGenerator(_htmlBarcodeGenerator, _imageCache).GenerateHtml(receipt, epayProduct, 21, 37);
            QueuePrint(html, null, null);
        }

        public void PrintEpayMerchant(SaleDirectResponse receipt, bool isDuplicate)
        {
            var html = new EpayReceiptGenerator(_htmlBarcodeGenerator, _imageCache).GenerateMerchantHtml(receipt, isDuplicate, 21, 37);
            QueuePrint(html, null, null);
        }

        public void PrintToken(TokenSettings tokenSettings, SaleItem[] items)
        {
            // Token printing is not implemented here; a one-line notice prints instead, so the
            // request still produces output.
            PrintText(TargetPrinter.Receipt, "Cannot print tokens on this printer.");
        }

        [Obsolete("Use IPrinterHtmlBarcodeGenerator instead")]
        public static string GenerateBarcodeHtml(long number, int height = 30, int width = 350)
        {
            var barcodeValue = number.ToString();

            var barcodeWriter = new ZXing.Mobile.BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.CODE_128,
                Options = new ZXing.Common.EncodingOptions
                {
                    Height = height,
                    Width = width
                }
            };

            // Both the barcode bitmap and the memory stream are disposed once the base64 text has
            // been built.
            using (var bitmap = barcodeWriter.Write(barcodeValue))
            {
                using (var ms = new MemoryStream())
                {
                    bitmap.Compress(Bitmap.CompressFormat.Png, 100, ms);
                    var base64 = Convert.ToBase64String(ms.ToArray());
                    return $"<img src=\"data:image/png;base64,{base64}\" alt=\"Barcode\" />";
                }
            }
        }

        public void PrintBarcode(TargetPrinter printer, string barcode, bool includeText)
        {
            try
            {
                // Bad input, whether empty or non-numeric like "12A", is thrown inside the try, so
                // it is only logged and nothing prints.
                if (string.IsNullOrEmpty(barcode))
                    throw new ArgumentNullException(nameof(barcode));

                if (!long.TryParse(barcode, out var itemId))
                    throw new ArgumentException($"Barcode value {barcode} is not a valid number", nameof(barcode));

                // The barcode HTML is queued without WrapReceipt, so it prints at the bitmap's own
                // size of 80 by 390 and not at the saved Scale.
                var barcodeHtml = GenerateBarcodeHtml(itemId, height:80, width:390);
                if (includeText)
                {
                    barcodeHtml += "<p style=\"text-align: center; font-size: 28px;\">" + barcode + "</p>";
                }
                QueuePrint(barcodeHtml, null, null);
            }
            catch (Exception ex)
            {
                _log.Exception("PrintVoucher Barcode Error", ex);
            }
        }

        /// <summary>
        /// A fixed 28 characters, independent of the saved Width.
        /// </summary>
        public int CharacterWidth { get; } = 28;
    }
}
