using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using Xunit;
using ZenbeNia.Droid;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Screensaver;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.ViewController;
using IDataStorage = ZenbeNia.Public.AppLogic.Settings.IDataStorage;

namespace ZenbeNia.Tests.Android
{
    // It starts a whole till in the shared IoC container, so it runs with the other till tests, not beside them.
    [Collection("Till")]
    public class AndroidStartTests
    {
        // The Android till starts as AndroidApplication.OnCreate starts it (the shared part initialised,
        // then the customer displays and eftpos providers), and every service it registers resolves to
        // the Android class written for it. Then Android creates and resumes the launcher activity,
        // SplashActivity, which pushes the first view: on a fresh till, store sign-on (SetupController),
        // whose activity it starts. It runs on a pool thread, as on Android: services such as the
        // image cache start background work that lasts as long as the process, which xunit would wait for.
        [Fact]
        public Task Start_reaches_store_sign_on_with_an_android_class_for_every_platform_service() => Task.Run(() =>
        {
            new AndroidApplication().OnCreate();

            var expected = new (Type service, Type implementation)[]
            {
                (typeof(IDeviceInfo), typeof(ZenbeNia.Droid.Platform.DeviceInfo)),
                (typeof(ISettings), typeof(ZenbeNia.Droid.Platform.Settings)),
                (typeof(ILogger), typeof(ZenbeNia.Droid.Platform.Logging.FileLogger)),
                (typeof(ILogHistory), typeof(ZenbeNia.Droid.Platform.Logging.LogHistory)),
                (typeof(IMessageBox), typeof(ZenbeNia.Droid.Platform.MessageBox)),
                (typeof(IViewService), typeof(ZenbeNia.Droid.Platform.ViewService)),
                (typeof(IDataStorage), typeof(ZenbeNia.Droid.Platform.DataStorage)),
                (typeof(IImageCache), typeof(ZenbeNia.Droid.Platform.ImageCache)),
                (typeof(IEftposService), typeof(ZenbeNia.Droid.Hardware.Eftpos.AndroidEftposService)),
                (typeof(IEftposPrompt), typeof(ZenbeNia.Droid.UI.EftposPrompt)),
                (typeof(IPrinterManager), typeof(ZenbeNia.Droid.Hardware.Printing.PrinterManager)),
                (typeof(IEscPosImageEncoder), typeof(ZenbeNia.Droid.Hardware.Printing.EscPosImageEncoder)),
                (typeof(IBarcodeScannerManager), typeof(ZenbeNia.Droid.Hardware.BarcodeScanner.BarcodeScannerManager)),
                (typeof(IScaleManager), typeof(ZenbeNia.Droid.Hardware.ScaleManager)),
                (typeof(ICashDrawerManager), typeof(ZenbeNia.Droid.Hardware.CashDrawer.CashDrawerManager)),
                (typeof(ICustomerDisplayManager), typeof(ZenbeNia.Droid.Hardware.CustomerDisplay.CustomerDisplayManager)),
                (typeof(IHtmlToEscPos), typeof(ZenbeNia.Droid.Hardware.Printing.HtmlToEscPos)),
                (typeof(ISoundPlayer), typeof(ZenbeNia.Droid.Platform.SoundPlayer)),
                (typeof(IPrintMonitor), typeof(ZenbeNia.Droid.Hardware.Printing.PrintMonitor)),
                (typeof(ICardReaderManager), typeof(ZenbeNia.Droid.Hardware.CardReader.CardReaderManager)),
                (typeof(IPrinterHtmlBarcodeGenerator), typeof(ZenbeNia.Droid.Hardware.Printing.PrinterHtmlBarcodeGenerator)),
                (typeof(IBeepPlayer), typeof(ZenbeNia.Droid.Hardware.BeepPlayer)),
                (typeof(IScreensaver), typeof(ZenbeNiaScreensaver)),
            };
            foreach (var (service, implementation) in expected)
                Assert.IsType(implementation, IoC.Resolve(service));

            var splash = new SplashActivity();
            foreach (var (step, args) in new[] { ("OnCreate", new object[] { null }), ("OnResume", new object[0]) })
                typeof(SplashActivity).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(splash, args);
            Assert.True(SpinWait.SpinUntil(() => splash.StartedActivities.Count > 0, TimeSpan.FromSeconds(10)), "the splash screen opened no screen");
            Assert.Equal(typeof(ZenbeNia.Droid.Views.Tablet.SetupView), splash.StartedActivities.Single().Component);
            Assert.IsType<SetupController>(IoC.Resolve<IViewService>().ViewStack.Peek());
        });

        // A tab of the tabbed dialog after a removed one selects its own tab. The TabLayout rebuilds its
        // tabs from the pager's adapter when the adapter changes; the stand-in does that when it is set
        // up with the pager, so the test sets it up again after the removal.
        [Fact]
        public void A_tab_after_a_removed_tab_selects_its_own_tab()
        {
            var context = new global::Android.App.Activity();
            var tabLayout = new TabLayout(context);
            var pager = new ViewPager(context);
            var adapter = new DynamicDialogTabsAdapter(tabLayout);
            pager.Adapter = adapter;
            var tabs = new[] { "One", "Two", "Three", "Four" }.Select(t => adapter.Add(new global::Android.Views.View(context), t)).ToArray();

            adapter.RemoveTab(tabs[0]);
            tabLayout.SetupWithViewPager(pager);
            tabs[2].IsSelected = true;

            Assert.Equal(1, adapter.SelectedIndex);
        }
    }
}
