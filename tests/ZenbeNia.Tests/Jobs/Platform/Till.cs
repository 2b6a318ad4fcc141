/*
 * Stands up a whole till in one process for the job tests. The constructor seeds and starts a back
 * office on loopback, sets Till.Current, and lets TillApp register platform services that read
 * Current. The constructor then points the system settings at that back office. After it, a test
 * calls SignedIn and then Start. Views are made by TillViews as Rec proxies and kept in Views.
 * Questions, selectors, text entries and eftpos prompts are recorded so the test can answer them.
 * Until polls for results that worker threads produce.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;
using ZenbeNia.Eftpos;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Ecommerce;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.Model;
using ZenbeNia.Stubs.BackOffice;

namespace ZenbeNia.Tests.Jobs.Platform
{
    /// <summary>The till's services are one container per process: the job tests run one at a time.</summary>
    [CollectionDefinition("Till", DisableParallelization = true)]
    public class TillCollection
    {
    }

    /// <summary>
    /// A till as the program joins it: the shared App with a platform part the test plays, signed
    /// on to a back office stand-in on loopback. What the till shows, asks and prints is kept here.
    /// </summary>
    public sealed class Till : IDisposable
    {
        /// <summary>
        /// Static and read during service registration and by TillViews, TillMessageBox and
        /// Printers, so only one Till can be live; the Till collection runs the job tests one at a
        /// time.
        /// </summary>
        public static Till Current { get; private set; }

        public BackOfficeServer Office { get; } = new BackOfficeServer();
        public Account Account { get; } = new Account { Id = 1, Store = "cafe", Username = "owner", Password = "pw", FullName = "Owner" };
        public StaffLogin Staff { get; } = new StaffLogin { Id = 7, AccountId = 1, Username = "sam", Password = "pw", QuickCode = "1234", FullName = "Sam", Permissions = Public.Model.Staff.StaffPermission.Sales };
        /// <summary>
        /// A fresh folder for each till's data storage, deleted by Dispose.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "till" + Guid.NewGuid().ToString("N"));
        public List<Rec> Views { get; } = new List<Rec>();
        public List<(string Title, string Message, string[] Buttons)> Messages { get; } = new List<(string, string, string[])>();
        public List<(string Title, List<ContextMenuItem> Items)> Selectors { get; } = new List<(string, List<ContextMenuItem>)>();
        public List<(TextEntryFlags Flags, Action<string> Accepted)> TextEntries { get; } = new List<(TextEntryFlags, Action<string>)>();
        /// <summary>Button label to press, by words in a question's title or message; else the first button.</summary>
        public Dictionary<string, string> Answers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public List<string> Errors { get; } = new List<string>();
        /// <summary>
        /// Gets of these names answer the values given here; the constructor sets CallsBack on this
        /// printer.
        /// </summary>
        public Rec Printer { get; } = Rec.Of(Rec.New<IPrinter>(("Name", "Test printer"), ("CanPrintText", true), ("CanPrintGiftCard", true), ("CanOpenCashDrawer", true), ("ConfigIsValid", true), ("CharacterWidth", 42)));
        /// <summary>
        /// Each Show call keeps its PromptParameters in Calls, which Terminal and the tests read.
        /// </summary>
        public Rec Prompt { get; } = Rec.Of(Rec.New<IEftposPrompt>());

        public Till(SalesMode mode = SalesMode.Pos)
        {
            // Action arguments given to printer calls run at once, so print completions come back
            // without a device.
            Printer.CallsBack = true;
            Directory.CreateDirectory(Folder);
            Office.Accounts.Add(Account);
            Office.Staff.Add(Staff);
            Office.BusinessProfile = new BusinessProfile { Name = "Cafe" };
            Office.ProductCategories.Add(new ProductCategory(1) { Name = "Drinks" });
            Office.Products.Add(Product(1, "Flat White", 4.50m, "9400000000018"));
            // The muffin has no barcode.
            Office.Products.Add(Product(2, "Muffin", 3.80m));
            Office.Start(0);
            // Must come before Initialize, because RegisterPlatformServices reads Till.Current.
            Current = this;
            new TillApp().Initialize();
            // The tables, take-aways and order numbers a master till keeps live for the process, in
            // the settings of the till that first used them; each till here starts afresh.
            foreach (var master in new[] { typeof(Public.AppLogic.MasterX.Tables.TableMasterX), typeof(Public.AppLogic.MasterX.TakeAway.TakeAwayMasterX), typeof(Public.AppLogic.MasterX.OrderNumber.OrderNumberMaster) })
                master.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // The URL must be set after Office.Start, since it takes Office.Address.
            var system = IoC.Resolve<ISystemSettings>();
            system.Values.BackOfficeUrl = Office.Address;
            system.Values.PointName = "Till 1";
            system.Save();
            // The mode is set after Save, onto the same settings object.
            system.Mode = mode;
        }

        public static T Get<T>() => IoC.Resolve<T>();

        /// <summary>
        /// Every product goes into category 1, the only category the constructor adds, and is
        /// marked for sale on the sales screen.
        /// </summary>
        public static Product Product(int id, string name, decimal retail, string code = null) => new Product(id)
        {
            Name = name, Retail = retail, Code = code, CategoryId = 1, AvailableForSale = true, Settings = Public.Model.Product.ProductSettings.ShowOnSalesScreen
        };

        /// <summary>An extended setting the back office sends down, its value as JSON.</summary>
        public void Extended(string key, object value) =>
            Office.ExtendedSettings[key] = new Public.Model.Settings.ExtendedSetting(key, value as string ?? JsonConvert.SerializeObject(value), default);

        /// <summary>The product as the till synced it.</summary>
        public static Product Synced(int id) => Get<ISyncService>().GetProduct(id);

        /// <summary>Signs this device on to the store and the staff member in, as Setup and Sign In do, and syncs.</summary>
        public Till SignedIn(bool staff = true)
        {
            var session = Get<IUserSession>();
            // Blocks on the store sign-in; its result carries the ids and access key put into the
            // session next.
            var store = Get<Public.AppLogic.Api.IApiFunctionsAsync>().StoreSignIn(Account.Store, Account.Username, Account.Password).Result;
            session.SetProfileAccessKey(store.StoreId, store.Store, store.BusinessProfileAccessKey);
            session.SetCurrentSession(store);
            // The full sync is awaited, so Synced(id) and the sales views find the seeded
            // products.
            Get<ISyncService>().SyncNow(true).Wait();
            if (staff)
                Get<ISignInManager>().SignIn(Staff.Username, Staff.Password).Wait();
            return this;
        }

        /// <summary>Starts the services and shows the first view, as a till's start does.</summary>
        public Till Start()
        {
            new TillApp().PushFirstView();
            return this;
        }

        public void Push<T>(Action<T> setup = null) => Get<IViewService>().PushViewController(setup);

        /// <summary>Waits until the condition holds (things run on worker threads as on a till).</summary>
        public void Until(Func<bool> condition, string what = "condition")
        {
            // Gives each wait 30 seconds. Until then a throwing condition counts as not yet true.
            // After the deadline the exception filter no longer matches, so the condition's own
            // exception propagates.
            var end = DateTime.UtcNow.AddSeconds(30);
            while (true)
            {
                try
                {
                    if (condition())
                        return;
                }
                catch (Exception) when (DateTime.UtcNow < end)
                {
                }
                // The timeout message lists every recorded message, the view stack and logged
                // errors, to show where the till stopped.
                if (DateTime.UtcNow > end)
                    lock (Messages) lock (Errors)
                        throw new TimeoutException("Waited for " + what + "\nMessages: " + string.Join(" | ", Messages.Select(m => m.Title + ": " + m.Message)) + "\nViews: " + string.Join(", ", Get<IViewService>().ViewStack.Select(v => v.GetType().Name)) + "\nErrors: " + string.Join("\n", Errors));
                // Polls every 20 ms.
                Thread.Sleep(20);
            }
        }

        /// <summary>The newest view of that kind still open, once it shows.</summary>
        public T View<T>() where T : class
        {
            T view = null;
            // Open lists newest first, so this takes the latest view of that kind.
            Until(() => (view = Open().OfType<T>().FirstOrDefault()) != null, "view " + typeof(T).Name);
            return view;
        }

        /// <summary>Whether a view of that kind was shown at all, open or closed since.</summary>
        public void Shown<T>()
        {
            // Views keeps closed views too, so this holds even after the view has gone.
            Until(() => { lock (Views) return Views.Any(v => v.Type == typeof(T)); }, "shown " + typeof(T).Name);
        }

        public IEnumerable<object> Open()
        {
            // A Rec counts as open once ShowView has marked it Shown and while its controller is
            // still in the view stack. Views is in show order, so Reverse puts the newest first.
            var stack = Get<IViewService>().ViewStack.ToList();
            lock (Views)
                return Views.Where(v => v.Shown && stack.Contains(v.Controller)).Reverse().Cast<object>().ToList();
        }

        public string Message(string title)
        {
            string message = null;
            // LastOrDefault on a tuple list gives a default tuple whose Message is null when
            // nothing matches, which keeps the wait going.
            Until(() => (message = Messages.ToList().LastOrDefault(m => m.Title.Contains(title, StringComparison.OrdinalIgnoreCase)).Message) != null, "message " + title);
            return message;
        }

        public void Select(string label, string title = "")
        {
            List<ContextMenuItem> items = null;
            // The default empty title matches every selector, and one with a null title matches
            // too, because null != false. The newest selector recorded wins.
            Until(() => (items = Selectors.ToList().LastOrDefault(s => s.Title?.Contains(title) != false).Items) != null, "selector " + title);
            items.Pick(label);
        }

        public void Enter(string text)
        {
            // The newest entry is removed before its callback runs, so an entry the callback opens
            // is left for the next Enter.
            Until(() => TextEntries.Count > 0, "text entry");
            var entry = TextEntries.Last();
            TextEntries.Remove(entry);
            entry.Accepted(text);
        }

        /// <summary>Presses the button of the newest eftpos prompt that has it.</summary>
        public void Terminal(string button)
        {
            PromptParameters prompt = null;
            // Prompts are never removed from Prompt.Calls, so this takes the newest one offering
            // the button in either slot and runs that slot's callback.
            Until(() => (prompt = Prompt.To("Show").Select(a => (PromptParameters)a[0]).LastOrDefault(p => p.Button1 == button || p.Button2 == button)) != null, "prompt " + button);
            (prompt.Button1 == button ? prompt.Button1CallBack : prompt.Button2CallBack)();
        }

        /// <summary>What was sent to the back office at that path, as JSON.</summary>
        public List<string> Sent(string path)
        {
            // Office.Gate is held while reading Requests. The path matches as a case-insensitive
            // suffix.
            lock (Office.Gate)
                return Office.Requests.Where(r => r.Path.EndsWith(path, StringComparison.OrdinalIgnoreCase)).Select(r => r.Body).ToList();
        }

        public List<object[]> Printed(string call) => Printer.To(call);

        /// <summary>A scan, as the scanner hands it to the view on top.</summary>
        public void Scan(string code, BarcodeEntityType type = BarcodeEntityType.All) => ((BarcodeScannerManagerBase)Get<IBarcodeScannerManager>()).RaiseBarcodeScanned(code, type);

        /// <summary>
        /// Stops the sync timer before the back office goes. The folder delete tolerates an
        /// IOException. Current is left set.
        /// </summary>
        public void Dispose()
        {
            (Get<ISyncService>() as SyncTimerBase)?.Stop("test end");
            Office.Stop();
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Records the question, then takes the first Answers key found in title plus message. With
        /// no key the index is -1, and Math.Max makes it the first button. An exact label gives its
        /// index. Otherwise the first button containing the answer wins; for buttons "Cancel" and
        /// "Void sale" with the answer "void", IndexOf gives -1 and FindIndex gives 1.
        /// </summary>
        internal int Ask(string title, string message, params string[] buttons)
        {
            lock (Messages)
                Messages.Add((title, message, buttons));
            var answer = Answers.FirstOrDefault(a => (title + " " + message).Contains(a.Key, StringComparison.OrdinalIgnoreCase)).Value;
            var index = Array.IndexOf(buttons, answer);
            return Math.Max(0, index >= 0 || answer == null ? index : Array.FindIndex(buttons, b => b.Contains(answer, StringComparison.OrdinalIgnoreCase)));
        }
    }

    /// <summary>The platform's part of the shared app, as each till registers it.</summary>
    public class TillApp : App
    {
        /// <summary>
        /// View interfaces are looked up in the test assembly.
        /// </summary>
        protected override Assembly ViewImplementorAssembly => typeof(TillApp).Assembly;

        protected override void RegisterPlatformServices()
        {
            // Set by the Till constructor just before Initialize.
            var till = Till.Current;
            // Advertises all four sales modes, so each mode test can switch to its own.
            IoC.Register<IDeviceInfo>(Single(Rec.New<IDeviceInfo>(("Platform", Platforms.Windows), ("IsTablet", true), ("Manufacturer", "Test"), ("Model", "Till"), ("OSVersion", "1"),
                ("SupportedModes", new[] { SalesMode.Pos, SalesMode.Kiosk, SalesMode.PinPad, SalesMode.SelfCheckout }))));
            IoC.RegisterSingleton<ISettings, MemorySettings>();
            // One logger instance for every resolve, so all exceptions reach this till's Errors.
            var log = Logger(till);
            IoC.Register(() => log);
            IoC.Register<IMessageBox>(() => new TillMessageBox());
            IoC.RegisterSingleton<IViewService, TillViews>();
            // The storage directory is the till's own temp folder.
            IoC.Register<Public.AppLogic.Settings.IDataStorage>(() => new Storage(till.Folder));
            IoC.Register(Single(Rec.New<Public.AppLogic.ImageCache.IImageCache>()));
            IoC.Register(Single(Rec.New<ISoundPlayer>()));
            IoC.Register(Single(Rec.New<ILogHistory>()));
            IoC.RegisterSingleton<IEftposService, TillEftpos>();
            // The till's own prompt Rec, so Terminal sees every Show.
            IoC.Register(() => (IEftposPrompt)till.Prompt);
            IoC.RegisterSingleton<IPrinterManager, Printers>();
            IoC.Register(Single(Rec.New<IPrintMonitor>()));
            IoC.Register(Single(Rec.New<IHtmlToEscPos>()));
            IoC.Register(Single(Rec.New<IPrinterHtmlBarcodeGenerator>()));
            IoC.Register(Single(Rec.New<Public.AppLogic.Hardware.Printing.EscPosPrinter.IEscPosImageEncoder>()));
            IoC.RegisterSingleton<IBarcodeScannerManager, Scanners>();
            IoC.RegisterSingleton<IScaleManager, Scales>();
            IoC.RegisterSingleton<ICashDrawerManager, Drawers>();
            IoC.RegisterSingleton<ICardReaderManager, CardReaders>();
            IoC.RegisterSingleton<ICustomerDisplayManager, Displays>();
            IoC.Register(Single(Rec.New<IBeepPlayer>()));
            IoC.RegisterSingleton<Public.AppLogic.Screensaver.IScreensaver, Public.AppLogic.Screensaver.ZenbeNiaScreensaver>();
        }

        /// <summary>
        /// A factory that hands back the same instance every time.
        /// </summary>
        private static Func<T> Single<T>(T value) => () => value;

        /// <summary>One logger for the till; the exceptions it is told go to Till.Errors.</summary>
        private static ILogger Logger(Till till)
        {
            var log = Rec.New<ILogger>();
            // A Rec answers a call named Init with this value, so Init returns the logger itself.
            Rec.Of(log).Set("Init", log);
            // For each Exception call, its first two arguments are joined into Till.Errors.
            Rec.Of(log).Spy = (name, args) =>
            {
                if (name == "Exception")
                    lock (till.Errors)
                        till.Errors.Add(args[0] + ": " + args[1]);
            };
            return log;
        }
    }

    public class TillViews : ViewServiceBase
    {
        private readonly ISystemSettings _systemSettings;

        public TillViews(ISystemSettings systemSettings) : base(systemSettings)
        {
            _systemSettings = systemSettings;
        }

        public override bool ApplicationInForeground => true;

        /// <summary>As the tills start: sales, dashboard, sign in, else store setup.</summary>
        public override void PushFirstView()
        {
            var userSession = IoC.Resolve<IUserSession>();
            // Checks run in this order: sales, dashboard, sign in, else the base first view.
            if (SignInController.WillPushToSales(userSession))
                ViewControllerCoodinator.PushToSales(this, _systemSettings, true);
            else if (SignInController.WillPushToDashboard(userSession))
                PushViewController<DashboardController>();
            else if (SetupController.WillPushToSignIn(userSession))
                PushViewController<SignInController>();
            else
                base.PushFirstView();
        }

        /// <summary>Makes the controller's view and shows it: the view is set, then shown.</summary>
        public override void ShowView<T>(T viewController, bool animated)
        {
            var controller = (ViewControllerBase)(object)viewController;
            var type = controller.GetType();
            // Walks up the base types to ViewControllerBase<TView>, whose argument is the view
            // interface to play.
            while (!(type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ViewControllerBase<>)))
                type = type.BaseType;
            var view = Rec.New(type.GenericTypeArguments[0]);
            var rec = Rec.Of(view);
            rec.Controller = controller;
            // A Close call on the view runs Closed for this controller.
            rec.Closing = () => Closed(controller);
            // Added before SetView, so Shown<T> can find it even if showing fails.
            lock (Till.Current.Views)
                Till.Current.Views.Add(rec);
            controller.SetView(view);
            controller.ViewWillShow();
            controller.ViewDidShow();
            // Set only after ViewDidShow, so Open and View<T> never hand out a view mid-setup.
            rec.Shown = true;
        }

        /// <summary>The view under a closed one shows again, then the closed one's controller is let go.</summary>
        private void Closed(ViewControllerBase controller)
        {
            // The first ViewStack entry is taken as the top. It is shown again only when it is a
            // different controller from the closed one.
            var top = ViewStack.FirstOrDefault() as ViewControllerBase;
            if (top != null && top != controller)
            {
                top.ViewWillShow();
                top.ViewDidShow();
            }
            // Unloaded then closed, after any view below has shown again.
            controller.ViewUnloaded();
            controller.ViewClosed();
        }

        public override void ShowSelector(string title, IEnumerable<ContextMenuItem> actions, bool canCancel, Action cancel = null)
        {
            // Nothing is chosen here; Till.Select later picks from the recorded items.
            lock (Till.Current.Selectors)
                Till.Current.Selectors.Add((title, actions.ToList()));
        }

        public override void ShowGroupedSelector(string title, IEnumerable<Tuple<string, IEnumerable<ContextMenuItem>>> actions, bool canCancel, Action cancel = null)
        {
            // Groups are flattened into one list under the same title.
            ShowSelector(title, actions.SelectMany(a => a.Item2), canCancel, cancel);
        }

        public override void ShowTextEntry(TextEntryFlags flags, Action<string> accepted, Action cancel = null)
        {
            // Kept until Till.Enter answers it.
            lock (Till.Current.TextEntries)
                Till.Current.TextEntries.Add((flags, accepted));
        }

        public override void ShowDatePicker(DateTime now, Action<DateTime> result, bool canCancel)
        {
            // Answers at once with the date it was given.
            result(now);
        }
    }

    public class TillMessageBox : IMessageBox
    {
        public Task<bool> ShowMessage(string title, string message)
        {
            // Recorded with no buttons, so Ask returns 0; the message always reports true.
            Till.Current.Ask(title, message);
            return Task.FromResult(true);
        }

        /// <summary>
        /// The index Ask picks is cast straight to MessageBoxButton.
        /// </summary>
        public Task<MessageBoxButton> ShowQuestion(string title, string message, string button1, string button2, MessageBoxButtonStyle? button1Style = null, MessageBoxButtonStyle? button2Style = null, ButtonIcon? button2Icon = null)
            => Task.FromResult((MessageBoxButton)Till.Current.Ask(title, message, button1, button2));

        public Task<MessageBoxButton> ShowQuestion3(string title, string message, string button1, string button2, string button3, MessageBoxButtonStyle? button1Style = null, MessageBoxButtonStyle? button2Style = null, MessageBoxButtonStyle? button3Style = null)
            => Task.FromResult((MessageBoxButton)Till.Current.Ask(title, message, button1, button2, button3));
    }

    /// <summary>Settings kept in memory as text.</summary>
    public class MemorySettings : SettingsBase
    {
        /// <summary>
        /// Every value is held as text; the typed getters parse it and fall back to their default
        /// when it is missing or unparsable.
        /// </summary>
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        private string Get(string key)
        {
            lock (_values) return _values.GetValueOrDefault(key);
        }

        private void Set(string key, string value)
        {
            lock (_values) _values[key] = value;
        }

        public override void Forget()
        {
            lock (_values) _values.Clear();
        }

        /// <summary>
        /// bool.ToString gives "True" or "False", which bool.TryParse reads back.
        /// </summary>
        public override void Save(string key, bool value) => Set(key, value.ToString());
        public override bool GetBool(string key, bool defaultValue = false) => bool.TryParse(Get(key), out var v) ? v : defaultValue;
        public override void Save(string key, string value) => Set(key, value);
        public override string GetString(string key) => Get(key);
        public override int GetInt(string key, int defaultValue = 0) => int.TryParse(Get(key), out var v) ? v : defaultValue;
        public override void Save(string key, int value) => Set(key, value.ToString());
        /// <summary>
        /// Objects are stored as JSON under an "object:" prefix, kept apart from plain keys of the
        /// same name; a missing key gives null.
        /// </summary>
        public override T GetObject<T>(string key) => Get("object:" + key) is string json ? JsonConvert.DeserializeObject<T>(json) : null;
        public override void SaveObject<T>(string key, T value) => Set("object:" + key, JsonConvert.SerializeObject(value));
        public override void DeleteObject(string key)
        {
            lock (_values) _values.Remove("object:" + key);
        }
        /// <summary>
        /// No defaults are loaded for any device.
        /// </summary>
        public override void LoadDefault(string manufacturer, string model, string environment)
        {
        }
    }

    public class Storage : DataStorageBase
    {
        private readonly string _folder;

        public Storage(string folder)
        {
            _folder = folder;
        }

        /// <summary>
        /// Storage lives in the folder the Till passed in.
        /// </summary>
        protected override string GetDirectory() => _folder;
    }

    public class Printers : PrinterManagerBase
    {
        public Printers(ISettings settings) : base(settings)
        {
            // The till's recording printer is the only printer, saved as receipt, kitchen 1 and
            // token target, so every print lands in Till.Printer.
            var printer = (IPrinter)Till.Current.Printer;
            AddPrinter(printer);
            foreach (var target in new[] { TargetPrinter.Receipt, TargetPrinter.Kitchen1, TargetPrinter.Token })
                Save(target, printer);
        }
    }

    public class TillEftpos : EftposServiceBase
    {
        public TillEftpos(ISettings settings, IEftposPrompt eftposPrompt, IPrinterManager printerManager, ISystemSettings systemSettings, ISyncService syncService, IUserSession userSession,
            IMessageBox messageBox, IViewService viewService, ISaleManager saleManager, ICashDrawerManager cashDrawer)
            : base(settings, eftposPrompt, printerManager, systemSettings, syncService, userSession, messageBox, viewService, saleManager, cashDrawer)
        {
        }
    }

    public class Scanners : BarcodeScannerManagerBase
    {
        public Scanners(ISettings settings, IViewService viewService, IMessageBox messageBox) : base(settings, viewService, messageBox)
        {
        }

        /// <summary>
        /// Only the keyboard scanner is offered; Till.Scan raises its scans directly.
        /// </summary>
        public override bool CameraScannerAvailable => false;
        public override bool KeyboardScannerAvailable => true;
        public override void StartCameraScanner() => throw new NotSupportedException();
    }

    public class Scales : ScaleManagerBase
    {
        /// <summary>
        /// Static, so every till in the process shares the same scale Rec.
        /// </summary>
        public static IScale Scale { get; } = Rec.New<IScale>(("Name", "Test scale"), ("ConfigIsValid", true));

        public Scales(ISettings settings) : base(settings)
        {
        }

        /// <summary>
        /// Scales are reported as supported, and the one test scale is the list.
        /// </summary>
        public override bool Supported => true;
        protected override IScale[] GetScales() => new[] { Scale };
    }

    public class Drawers : CashDrawerManagerBase
    {
        public Drawers(IPrinterManager printerManager, ISettings settings) : base(printerManager, settings)
        {
        }
    }

    public class CardReaders : CardReaderManagerBase
    {
        public CardReaders(ISettings settings, IViewService viewService) : base(settings, viewService)
        {
        }
    }

    public class Displays : CustomerDisplayManagerBase
    {
        public Displays(ISettings settings, ISaleManager saleManager, IUserSession userSession, Public.Model.Service.ILookupService lookupService, ISyncService syncService, IDeviceInfo deviceInfo, IMessageBox messageBox, IViewService viewService)
            : base(settings, saleManager, userSession, lookupService, syncService, deviceInfo, messageBox, viewService)
        {
        }
    }
}
