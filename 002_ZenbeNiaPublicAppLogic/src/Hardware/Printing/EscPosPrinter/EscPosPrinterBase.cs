/*
 * Turns point-of-sale documents into ESC/POS byte streams and hands them to a derived class's
 * Send: sales receipts, kitchen tickets, order numbers, cash drawer slips, gift cards, reports and
 * account payments. Each public Print method only queues a private ...Actual job on
 * PrintTaskQueue. The job asks the derived class for settings and an IPrinterDataBuilder, then
 * builds the bytes one of two ways. It either drives a text generator, or, when ImageRender is
 * set, renders HTML, rescales it with InsertScaling and converts it to raster bytes. Several
 * text-mode jobs wrap their output in configured start and end bytes, and text receipts may get a
 * logo spliced in after the builder's document header. An exception in a job's try block is logged
 * and becomes a Retry/Cancel prompt, whose Retry queues the same public call again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Settings;
using ZenbeNia.Public.Model.Time;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;
using HtmlReceiptGenerator = ZenbeNia.Public.Logic.Receipt.Html.HtmlReceiptGenerator;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter
{
    /// <summary>
    /// An abstract printer that prints to an EscPos-based printer. Derived printers send the bytes.
    /// </summary>
    public abstract class EscPosPrinterBase : PrinterBase
    {
        /// <summary>
        /// Source of the business profile, customers, products, categories and the logo location
        /// used by the generators and by TryAppendLogo.
        /// </summary>
        private readonly ISyncService _syncService;
        /// <summary>
        /// Only CurrentSession is read, to name the operating staff member; a null session gives a
        /// null operator on the printout.
        /// </summary>
        private readonly IUserSession _userSession;
        /// <summary>
        /// Used only by TryAppendLogo to turn the logo reference into a local file path.
        /// </summary>
        private readonly IImageCache _imageCache;
        private readonly IStoreManager _storeManager;
        private readonly ISystemSettings _systemSettings;
        /// <summary>
        /// Shows the Retry/Cancel prompt after any failed job.
        /// </summary>
        private readonly IMessageBox _messageBox;
        /// <summary>
        /// Read for kitchen printer names, course config, gift card config and gift card terms.
        /// </summary>
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;

        /// <summary>
        /// Shared by every job's catch block, so all print failures are logged under this class.
        /// </summary>
        protected ILogger Logger { get; } = LogManager.Get<EscPosPrinterBase>();

        protected EscPosPrinterBase(IMessageBox messageBox, ISyncService syncService, IUserSession userSession,
            IImageCache imageCache, IStoreManager storeManager, ISystemSettings systemSettings, string name) : base(
            name)
        {
            _syncService = syncService;
            _userSession = userSession;
            _imageCache = imageCache;
            _storeManager = storeManager;
            _systemSettings = systemSettings;
            _messageBox = messageBox;
            // Resolved from the container rather than injected, so IExtendedSettingsHelper must be
            // registered before any derived printer is constructed.
            _extendedSettingsHelper = IoC.Resolve<IExtendedSettingsHelper>();
        }

        /// <summary>
        /// Both capability flags are fixed to true at this level, so callers may send text and gift
        /// cards to any printer built on this base unless a derived class overrides them.
        /// </summary>
        public override bool CanPrintText => true;

        public override bool CanPrintGiftCard => true;

        /// <summary>
        /// Derived printers can override this to false to stop TryAppendLogo from adding the
        /// business logo to text-mode receipts.
        /// </summary>
        protected virtual bool EnableLogo => true;

        /// <summary>
        /// Nothing is sent here; the work is handed to PrintTaskQueue as a lambda.
        /// </summary>
        public override void OpenCashDrawer(TargetPrinter printer)
        {
            PrintTaskQueue.Queue(() => OpenCashDrawerActual(printer));
        }

        private async Task OpenCashDrawerActual(TargetPrinter printer)
        {
            try
            {
                // The drawer bytes come from the static EscPosDataBuilder.OpenCashDrawer and are
                // sent as they are, without the configured start or end bytes.
                await Send(TargetPrinter.Receipt, EscPosDataBuilder.OpenCashDrawer);
            }
            catch (Exception e)
            {
                Logger.Exception("Error opening cash drawer", e);

                // The prompt runs inside Task.Run and is awaited, so the failed job completes only
                // after the user answers. Retry (Button1) calls the public OpenCashDrawer, which
                // queues a fresh attempt rather than retrying inline; any other answer drops the
                // request.
                await Task.Run(async () =>
                {
                    if (await _messageBox.ShowQuestion("Error Opening Cash Drawer", e.Message, "Retry", "Cancel",
                        null, MessageBoxButtonStyle.Destructive) == MessageBoxButton.Button1)
                    {
                        OpenCashDrawer(printer);
                    }
                });
            }
        }

        public override void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction,
            bool customerBalancesCurrent, bool calculateLoyalty, Payment refundPayment = null,
            SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            PrintTaskQueue.Queue(() =>
                PrintReceiptActual(printer, sale, refundPayment, customerBalancesCurrent, calculateLoyalty, splitItems,
                    peopleSplitPayments));
            // Runs from this call once Queue returns, not from inside the queued job, so it does
            // not mean the receipt was printed.
            completedAction?.Invoke();
        }

        /// <summary>
        /// Gathers the store, current operator, the sale's own time, an optional customer and the
        /// products of the sale's items. It then builds the receipt in image or text mode, chosen
        /// by settings.ImageRender.
        /// </summary>
        private async Task PrintReceiptActual(TargetPrinter printer, Sale sale, Payment refundPayment,
            bool customerBalancesCurrent, bool calculateLoyalty, SplitItem[] splitItems = null,
            PeopleSplitPayment peopleSplitPayments = null)
        {
            try
            {
                var store = _storeManager.GetStoreSafe(sale.StoreId);
                var operatedBy = _userSession.CurrentSession?.ToStaff();
                var date = sale.GetSaleTime();
                // A sale without CustomerId prints with a null customer.
                var customer = sale.CustomerId.HasValue ? _syncService.GetCustomer(sale.CustomerId.Value) : null;
                // A sale whose Items is null asks GetProducts for an empty id list instead of
                // failing.
                var products = _syncService.GetProducts(sale.Items?.Select(i => i.ProductId) ?? Array.Empty<int>());
                var settings = GetSettings(printer);
                // The builder is requested per job from the derived class, which decides its
                // width, margins and other formatting.
                var builder = CreatePrinterDataBuilder(printer);

                // Image mode renders the receipt to HTML, rescales its fonts and rasterises it at
                // ImageRenderWidth. The image bytes are placed between the builder's BeginPrint
                // and EndPrint. This path adds neither the logo nor the configured start/end
                // bytes.
                if (settings.ImageRender)
                {
                    builder.BeginPrint();
                    // Builds the receipt to html
                    var htmlReceipt = HtmlReceiptGenerator.Generate(_syncService.BusinessProfile, sale,
                        _syncService.ProductCategories,
                        products, customer, store, operatedBy, date, true, "", refundPayment, true, false,
                        splitItems, peopleSplitPayments);
                    htmlReceipt = InsertScaling(htmlReceipt, settings.ImageRenderScale);

                    // Converts it to escpos commands
                    var imageBytes = IoC.Resolve<IHtmlToEscPos>().Generate(htmlReceipt, settings.ImageRenderWidth)
                        .ToList();
                    builder.AddBytes(imageBytes);
                    var bytes = builder.EndPrint();

                    await Send(printer, bytes);
                }
                else
                {
                    // Text mode lets ReceiptGenerator.Custom drive the builder and return the
                    // finished bytes. These are copied into a list so the logo and start/end bytes
                    // can be spliced in afterwards.
                    var bytes = ReceiptGenerator.Custom(builder,
                            _syncService.BusinessProfile,
                            sale,
                            _syncService.ProductCategories,
                            _syncService.GetProducts(sale.Items?.Select(i => i.ProductId) ?? Array.Empty<int>()),
                            customer,
                            store,
                            operatedBy,
                            date,
                            refundPayment,
                            splitItems,
                            peopleSplitPayments)
                        .ToList();

                    // The logo must go in before the start bytes. TryAppendLogo inserts at
                    // BeginDocumentBytesLength, counted from the first byte of builder output, and
                    // that offset would be wrong by the start-bytes length if they were prepended
                    // first.
                    TryAppendLogo(builder, bytes);
                    TryAppendStartEndBytes(settings, bytes);
                    await Send(printer, bytes.ToArray());
                }
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing receipt", e);

                // Retry re-enters through PrintReceipt with a null completedAction, so the
                // caller's callback, already run at queue time, is not run again. Cancel Print
                // (Button2) or any other answer ends the job after logging.
                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintReceipt(printer, sale, null, customerBalancesCurrent, calculateLoyalty, refundPayment,
                                splitItems, peopleSplitPayments);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        /// <summary>
        /// Changes the list in place. A non-empty StartBytes is parsed and inserted at index 0,
        /// ahead of everything including the builder's document header. A non-empty EndBytes is
        /// appended after the builder's end sequence. A null or empty setting leaves that end
        /// unchanged.
        /// </summary>
        private void TryAppendStartEndBytes(EscPosPrinterSettingsBase settings, List<byte> bytes)
        {
            if (!string.IsNullOrEmpty(settings.StartBytes))
            {
                bytes.InsertRange(0, ByteString.Parse(settings.StartBytes));
            }

            if (!string.IsNullOrEmpty(settings.EndBytes))
            {
                bytes.AddRange(ByteString.Parse(settings.EndBytes));
            }
        }

        /// <summary>
        /// Builds a style block from base pixel sizes 16, 20, 26 and 18 multiplied by scale and
        /// floored to whole pixels. For scale 1.5 this gives 24px for * and .receipt, 30px for
        /// p.large and .text-3x, 39px for p.xlarge and 27px for .text-2x. Scale 0.9 gives 14, 18,
        /// 23 and 16.
        /// </summary>
        public static string InsertScaling(string html, decimal scale)
        {
            var scaling =
                $"<style>* {{ font-size: {(int) Math.Floor(16 * scale)}px; }} .receipt {{ font-size: {(int) Math.Floor(16 * scale)}px; }} p.large {{  font-size: {(int) Math.Floor(20 * scale)}px; }} p.xlarge {{  font-size: {(int) Math.Floor(26 * scale)}px; }} .text-2x {{ font-size: {(int) Math.Floor(18 * scale)}px; }} .text-3x {{ font-size: {(int) Math.Floor(20 * scale)}px; }}</style>";
            // Replace inserts the block after every closing style tag. Because later CSS rules of
            // equal specificity win, these sizes take precedence over rules in the earlier block.
            // HTML without a style tag gets the block prepended, followed by CRLF.
            if (html.Contains("</style>"))
                return html.Replace("</style>", "</style> " + scaling);
            return scaling + "\r\n" + html;
        }

        /// <summary>
        /// Copies 0 returns an empty array, and copies 1 returns the same array instance rather
        /// than a copy. Larger counts concatenate the input that many times: a 200-byte job with
        /// copies 3 becomes 600 bytes. A negative count reaches the default branch, whose loop runs
        /// zero times, and yields an empty array.
        /// </summary>
        protected byte[] DuplicateBytes(byte[] bytes, int copies)
        {
            switch (copies)
            {
                case 0: return Array.Empty<byte>();
                case 1: return bytes;
                default:
                    var newBytes = new List<byte>();
                    for (var i = 0; i < copies; i++)
                    {
                        newBytes.AddRange(bytes);
                    }

                    return newBytes.ToArray();
            }
        }

        /// <summary>
        /// Derived printers deliver the finished bytes here. Because every job awaits it inside its
        /// try block, an exception thrown here reaches that job's catch and triggers the retry
        /// prompt.
        /// </summary>
        protected abstract Task Send(TargetPrinter printer, byte[] bytes);

        /// <summary>
        /// Supplies the per-target options the jobs read: ImageRender, ImageRenderScale,
        /// ImageRenderWidth, StartBytes and EndBytes.
        /// </summary>
        protected abstract EscPosPrinterSettingsBase GetSettings(TargetPrinter printer);

        /// <summary>
        /// The printing jobs call this to get the builder they, or the generators they call, write
        /// into between BeginPrint and EndPrint.
        /// </summary>
        protected abstract IPrinterDataBuilder CreatePrinterDataBuilder(TargetPrinter printer);

        public override void PrintText(TargetPrinter printer, string text)
        {
            PrintTaskQueue.Queue(() => PrintTextActual(printer, text));
        }

        /// <summary>
        /// Prints the string at normal size between BeginPrint and EndPrint and wraps it in the
        /// configured start/end bytes. Retry queues the same text again through PrintText.
        /// </summary>
        private async Task PrintTextActual(TargetPrinter printer, string text)
        {
            try
            {
                var settings = GetSettings(printer);
                var escPosPrinterBuilder = CreatePrinterDataBuilder(printer);

                escPosPrinterBuilder.BeginPrint();
                escPosPrinterBuilder.Print(text, TextSize.Normal);

                var bytes = escPosPrinterBuilder.EndPrint().ToList();
                TryAppendStartEndBytes(settings, bytes);

                await Send(printer, bytes.ToArray());
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing text", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintText(printer, text);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        /// <summary>
        /// Splices the business logo into text-mode receipt bytes just after the builder's document
        /// header. It returns silently in any of these cases: EnableLogo is false, the builder is
        /// not an EscPosDataBuilder, the Logo receipt setting is off or no logo is set, the cache
        /// cannot supply the image, or the encoder returns null or empty bytes. Any exception is
        /// logged and swallowed, so a logo problem leaves the receipt printing without it.
        /// </summary>
        private void TryAppendLogo(IPrinterDataBuilder dataBuilder, List<byte> bytes)
        {
            try
            {
                if (!EnableLogo) return;

                // Only EscPosDataBuilder exposes BeginDocumentBytesLength, so other builders get
                // no logo.
                if (!(dataBuilder is EscPosDataBuilder dataBuilderActual))
                {
                    return;
                }

                if (!_syncService.BusinessProfile.HasReceiptSetting(ReceiptSettings.Logo) ||
                    string.IsNullOrEmpty(_syncService.BusinessProfile.Logo))
                {
                    return;
                }

                // On success TryGetOrSyncDownload yields a local file path for the encoder; on
                // failure the receipt goes out without a logo.
                if (!_imageCache.TryGetOrSyncDownload(_syncService.GetLogo(_systemSettings), out var cachePath))
                {
                    return;
                }

                var logoBytes = IoC.Resolve<IEscPosImageEncoder>().Encode(cachePath);
                if (logoBytes == null || logoBytes.Length == 0)
                {
                    return;
                }

                // Makes three inserts at computed offsets: a three-byte sequence at the header
                // offset, the encoded logo right after it, then a four-byte sequence. With a
                // 5-byte header and a 100-byte logo these fill indices 5–7, 8–107 and 108–111, and
                // the receipt body that began at 5 now starts at 112.
                bytes.InsertRange(dataBuilderActual.BeginDocumentBytesLength, new byte[]
                {
                    27, 97, 1
                });
                bytes.InsertRange(dataBuilderActual.BeginDocumentBytesLength + 3, logoBytes);
                bytes.InsertRange(dataBuilderActual.BeginDocumentBytesLength + 3 + logoBytes.Length, new byte[]
                {
                    27, 97, 0,
                    10
                });
            }
            catch (Exception e)
            {
                Logger.Exception("Generate logo error", e);
            }
        }

        public override void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items,
            ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction)
        {
            PrintTaskQueue.Queue(() =>
                PrintKitchenActual(printer, table, sale, items, options, takeAway, ecommerceOrder));
            // As with receipts, the callback runs once the job is queued, not when the ticket is
            // printed.
            completedAction?.Invoke();
        }

        /// <summary>
        /// Kitchen tickets use the current local time rather than the sale time used on receipts,
        /// and pass the terminal's PointName and a kitchen printer name to the generators.
        /// </summary>
        private async Task PrintKitchenActual(TargetPrinter printer, Table table, Sale sale, SaleItem[] items,
            ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder)
        {
            try
            {
                var store = _storeManager.GetStoreSafe(sale.StoreId);
                var operatedBy = _userSession.CurrentSession?.ToStaff();
                var date = new LocalDateTime(DateTime.Now);
                var customer = sale.CustomerId.HasValue ? _syncService.GetCustomer(sale.CustomerId.Value) : null;
                var products = _syncService.GetProducts(sale.Items?.Select(i => i.ProductId) ?? Array.Empty<int>());
                var settings = GetSettings(printer);
                var dataBuilder = CreatePrinterDataBuilder(printer);

                // If KitchenPrinterNames is missing from extended settings, kitchenPrinterName
                // stays null. Otherwise KitchenPrintHelpers maps the target printer to its
                // configured name.
                _extendedSettingsHelper.TryGetObject<KitchenPrinterNames>("KitchenPrinterNames",
                    out var kitchenPrinterNames);

                var kitchenPrinterName = kitchenPrinterNames != null
                    ? KitchenPrintHelpers.GetKitchenPrinterName(kitchenPrinterNames, printer)
                    : null;

                _extendedSettingsHelper.TryGetObject<CourseConfig>("CourseConfig", out var courseConfig);
                // A missing CourseConfig falls back to a default instance, so both generators
                // receive a non-null config.
                courseConfig ??= new CourseConfig();

                // The image path mirrors the receipt one and adds no start/end bytes. The text
                // path below adds them but never a logo.
                if (settings.ImageRender)
                {
                    dataBuilder.BeginPrint();
                    // Generates the html
                    var html = KitchenReceiptGenerator.Html(
                        _syncService.BusinessProfile, "", sale, items, options, takeAway, ecommerceOrder, customer,
                        _syncService.ProductCategories,
                        products, operatedBy, date,
                        table, _systemSettings.Values.PointName, kitchenPrinterName, courseConfig, true);

                    html = InsertScaling(html, settings.ImageRenderScale);

                    // Converts the html into bytes
                    var imageBytes = IoC.Resolve<IHtmlToEscPos>().Generate(html, settings.ImageRenderWidth).ToList();
                    dataBuilder.AddBytes(imageBytes);
                    var bytes = dataBuilder.EndPrint();

                    await Send(printer, bytes);
                }
                else
                {
                    var bytes = KitchenReceiptGenerator.Custom(dataBuilder,
                        _syncService.BusinessProfile, table, sale, items, options, takeAway, ecommerceOrder,
                        _syncService.ProductCategories,
                        products, customer,
                        store, operatedBy, date, kitchenPrinterName, courseConfig).ToList();

                    TryAppendStartEndBytes(settings, bytes);
                    await Send(printer, bytes.ToArray());
                }
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing kitchen", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            // Retry passes a null completedAction so the original callback is not
                            // repeated.
                            PrintKitchen(printer, table, sale, items, options, takeAway, ecommerceOrder, null);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        public override void PrintOrderNumber(TargetPrinter printer, int orderNumber)
        {
            PrintTaskQueue.Queue(() => PrintOrderNumberActual(printer, orderNumber));
        }

        /// <summary>
        /// Has no image-render branch, so ImageRender is ignored. Settings are read only for the
        /// start/end bytes wrapped around OrderNumberCustom's output.
        /// </summary>
        private async Task PrintOrderNumberActual(TargetPrinter printer, int orderNumber)
        {
            try
            {
                var settings = GetSettings(printer);
                var bytes = ReceiptGenerator.OrderNumberCustom(CreatePrinterDataBuilder(printer), orderNumber).ToList();

                TryAppendStartEndBytes(settings, bytes);

                await Send(printer, bytes.ToArray());
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing order number", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintOrderNumber(printer, orderNumber);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        public override void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance,
            Staff staff)
        {
            PrintTaskQueue.Queue(() => PrintCashDrawerStartingBalanceActual(printer, startingBalance, staff));
        }

        /// <summary>
        /// Text only, like the order number. The slip carries the starting balance, the PointName
        /// from system settings and the given staff member, wrapped in start/end bytes.
        /// </summary>
        private async Task PrintCashDrawerStartingBalanceActual(TargetPrinter printer, decimal startingBalance,
            Staff staff)
        {
            try
            {
                var settings = GetSettings(printer);
                var bytes = CashDrawerReceiptGenerator.StartingBalance(CreatePrinterDataBuilder(printer), startingBalance,
                    _systemSettings.Values.PointName, staff).ToList();

                TryAppendStartEndBytes(settings, bytes);

                await Send(printer, bytes.ToArray());
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing open register", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintCashDrawerStartingBalance(printer, startingBalance, staff);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        public override void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance,
            ClosingBalanceResult closingBalanceResult, Staff staff)
        {
            PrintTaskQueue.Queue(() =>
                PrintCashDrawerClosingBalanceActual(printer, closingBalance, closingBalanceResult, staff));
        }

        /// <summary>
        /// Both modes use _storeManager.CurrentStore rather than a store looked up by id. The image
        /// mode stamps the current local time. Only the text mode gets start/end bytes.
        /// </summary>
        private async Task PrintCashDrawerClosingBalanceActual(TargetPrinter printer, ClosingBalance closingBalance,
            ClosingBalanceResult closingBalanceResult, Staff staff)
        {
            try
            {
                var dataBuilder = CreatePrinterDataBuilder(printer);
                var settings = GetSettings(printer);

                if (settings.ImageRender)
                {
                    dataBuilder.BeginPrint();
                    // Builds the receipt to html
                    var htmlReceipt = CashDrawerReceiptGenerator.ClosingBalance(closingBalance,
                        _syncService.BusinessProfile, closingBalanceResult, new LocalDateTime(DateTime.Now),
                        _storeManager.CurrentStore, staff, true);
                    htmlReceipt = InsertScaling(htmlReceipt, settings.ImageRenderScale);

                    // Converts it to escpos commands
                    var imageBytes = IoC.Resolve<IHtmlToEscPos>().Generate(htmlReceipt, settings.ImageRenderWidth)
                        .ToList();
                    dataBuilder.AddBytes(imageBytes);
                    var bytes = dataBuilder.EndPrint();

                    await Send(printer, bytes);
                }
                else
                {
                    var bytes = CashDrawerReceiptGenerator.ClosingBalance(dataBuilder, closingBalance,
                        closingBalanceResult, _syncService.BusinessProfile, _storeManager.CurrentStore, staff).ToList();
                    TryAppendStartEndBytes(settings, bytes);

                    await Send(printer, bytes.ToArray());
                }
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing close register", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing", e.Message, "Retry", "Cancel Print",
                        MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintCashDrawerClosingBalance(printer, closingBalance, closingBalanceResult, staff);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        public override void PrintCashInOutReceipt(TargetPrinter printer, decimal amount, Staff staff,
            CashWidthDrawalType type, string notes)
        {
            PrintTaskQueue.Queue(() => PrintCashInOutReceiptActual(printer, amount, staff, type, notes));
        }

        /// <summary>
        /// In text mode the bytes are sent exactly as CashDrawerReceiptGenerator.CashInOut returns
        /// them. In image mode they go between BeginPrint and EndPrint like the other HTML jobs.
        /// </summary>
        private async Task PrintCashInOutReceiptActual(TargetPrinter printer, decimal amount, Staff staff,
            CashWidthDrawalType type, string notes)
        {
            try
            {
                var dataBuilder = CreatePrinterDataBuilder(printer);
                var settings = GetSettings(printer);

                if (settings.ImageRender)
                {
                    dataBuilder.BeginPrint();
                    // Builds the receipt to html
                    var htmlReceipt = CashDrawerReceiptGenerator.CashInOut(amount,
                        _systemSettings.Values.PointName, staff, type, notes, true);
                    htmlReceipt = InsertScaling(htmlReceipt, settings.ImageRenderScale);

                    // Converts it to escpos commands
                    var imageBytes = IoC.Resolve<IHtmlToEscPos>().Generate(htmlReceipt, settings.ImageRenderWidth)
                        .ToList();
                    dataBuilder.AddBytes(imageBytes);
                    var bytes = dataBuilder.EndPrint();

                    await Send(printer, bytes);
                }
                else
                {
                    var bytes = CashDrawerReceiptGenerator.CashInOut(dataBuilder, amount,
                        _systemSettings.Values.PointName, staff, type, notes);
                    await Send(printer, bytes.ToArray());
                }
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing cash in/out receipt", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintCashInOutReceipt(printer, amount, staff, type, notes);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        public override void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance,
            string message, DateTime? expiryDate = null, UtcDateTime dateSold = null)
        {
            PrintTaskQueue.Queue(() => PrintGiftCardActual(printer, giftCardNumber, balance, message, expiryDate, dateSold));
        }

        /// <summary>
        /// Builds the card directly on the builder, always in text mode. GetSettings is not called,
        /// so ImageRender and start/end bytes play no part here.
        /// </summary>
        private async Task PrintGiftCardActual(TargetPrinter printer, string giftCardNumber, decimal balance,
            string message, DateTime? expiryDate = null, UtcDateTime dateSold = null)
        {
            // An absent or empty term skips the terms block below, and a missing GiftCardConfig
            // becomes a default instance.
            _extendedSettingsHelper.TryGetString("GiftCardTermsAndConditions", out var term);
            _extendedSettingsHelper.TryGetObject<GiftCardConfig>("GiftCardConfig", out var giftCardConfig);
            giftCardConfig ??= new GiftCardConfig();
            
            try
            {
                var dataBuilder = CreatePrinterDataBuilder(printer);
                dataBuilder.BeginPrint();
                
                dataBuilder.PrintCenter($"{_syncService.BusinessProfile.Name} Gift Card", TextSize.Double);
                dataBuilder.PrintLine();

                dataBuilder.PrintCenter("Balance", TextSize.Normal);
                dataBuilder.PrintCenter(Finance.Format(balance), TextSize.Double);
                dataBuilder.PrintLine();
                // The barcode encodes the gift card number itself; the optional message follows it
                // at double size.
                dataBuilder.PrintBarcode(giftCardNumber);
                
                if (!string.IsNullOrEmpty(message))
                {
                    dataBuilder.PrintCenter(message, TextSize.Double);
                }

                // The dashed separator appears whenever a footer may follow: an explicit expiry
                // date, expiry enabled in config, or terms.
                if (expiryDate != null || giftCardConfig.EnableGiftCardExpiry || !string.IsNullOrEmpty(term))
                {
                    dataBuilder.PrintLine();
                    dataBuilder.PrintCenter("------------------------------------------------");
                }

                // A dateSold marks an already sold card, so only a supplied expiryDate is printed
                // and nothing is computed. Without dateSold, an expiryDate argument is not
                // printed. Instead, with expiry enabled and GiftCardDaysValidFor above zero, the
                // expiry is today plus that many days, e.g. 90 prints the date 90 days from now as
                // 'MMM dd, yyyy'.
                if (dateSold != null)
                {
                    if (expiryDate != null)
                    {
                        dataBuilder.PrintCenter($"Expiry Date: {expiryDate?.ToString("MMM dd, yyyy")}");
                    }
                }
                else if (giftCardConfig.EnableGiftCardExpiry && giftCardConfig.GiftCardDaysValidFor > 0)
                {
                    dataBuilder.PrintCenter(
                        $"Expiry Date: {DateTime.Now.AddDays(giftCardConfig.GiftCardDaysValidFor).ToString("MMM dd, yyyy")}");
                }


                if (!string.IsNullOrEmpty(term))
                {
                    dataBuilder.PrintLine();
                    dataBuilder.PrintCenter(term);
                }

                var bytes = dataBuilder.EndPrint();

                await Send(printer, bytes.ToArray());
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing gift card", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing Gift Card", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintGiftCard(printer, giftCardNumber, balance, message, expiryDate, dateSold);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        public override void PrintReport(TargetPrinter printer, ZTapeReport report, string title)
        {
            PrintTaskQueue.Queue(() => PrintReportActual(printer, report, title));
        }

        /// <summary>
        /// ReportGenerator.CustomFull drives the builder. Settings are not read, so no image
        /// rendering or start/end bytes apply. Retry queues the same report and title again.
        /// </summary>
        private async Task PrintReportActual(TargetPrinter printer, ZTapeReport report, string title)
        {
            try
            {
                var dataBuilder = CreatePrinterDataBuilder(printer);
                var bytes = ReportGenerator.CustomFull(dataBuilder, report, _syncService.BusinessProfile, title);
                await Send(printer, bytes.ToArray());
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing report", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing Report", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintReport(printer, report, title);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        public override void PrintAccountPaid(TargetPrinter printer, Customer customer, Payment payment,
            decimal newBalance)
        {
            PrintTaskQueue.Queue(() => PrintAccountPaidActual(printer, customer, payment, newBalance));
        }

        /// <summary>
        /// Like the report job, this is text only with no settings lookup. The slip is built from
        /// the business profile, customer, payment and new balance.
        /// </summary>
        private async Task PrintAccountPaidActual(TargetPrinter printer, Customer customer, Payment payment,
            decimal newBalance)
        {
            try
            {
                var dataBuilder = CreatePrinterDataBuilder(printer);
                var bytes = CashDrawerReceiptGenerator.AccountPayment(dataBuilder, _syncService.BusinessProfile,
                    customer, payment, newBalance).ToList();
                await Send(printer, bytes.ToArray());
            }
            catch (Exception e)
            {
                Logger.Exception("Error printing account payment", e);

                await Task.Run(async () =>
                {
                    var button = await _messageBox.ShowQuestion("Error Printing Report", e.Message,
                        "Retry", "Cancel Print", null, MessageBoxButtonStyle.Destructive);
                    switch (button)
                    {
                        case MessageBoxButton.Button1:
                            PrintAccountPaid(printer, customer, payment, newBalance);
                            break;
                        case MessageBoxButton.Button2: break;
                    }
                });
            }
        }

        /// <summary>
        /// Builds a fixed test page on a new EscPosDataBuilder made from the given width, margins
        /// and barcode type, independent of GetSettings. The page contains centred text, rules, a
        /// left/right split and a barcode of a fixed digit string. Start bytes are inserted at
        /// index 0 and end bytes appended after EndPrint, the same way TryAppendStartEndBytes does.
        /// </summary>
        protected static byte[] BuildTest(int characterWidth, int topMargin, int bottomMargin, byte barcodeType,
            string startBytes, string endBytes)
        {
            var dataBuilder = new EscPosDataBuilder(characterWidth, topMargin, bottomMargin, barcodeType);
            dataBuilder.BeginPrint();
            dataBuilder.PrintCenter("Print Test");
            dataBuilder.PrintHorizontalRule();
            dataBuilder.PrintSplit("Left", "Right");
            dataBuilder.PrintHorizontalRule();
            dataBuilder.PrintCenter("Barcode");
            dataBuilder.PrintBarcode("1234567890");

            var bytes = dataBuilder.EndPrint().ToList();

            if (!string.IsNullOrEmpty(startBytes))
                bytes.InsertRange(0, ByteString.Parse(startBytes).ToArray());

            if (!string.IsNullOrEmpty(endBytes))
                bytes.AddRange(ByteString.Parse(endBytes));

            return bytes.ToArray();
        }
    }
}
