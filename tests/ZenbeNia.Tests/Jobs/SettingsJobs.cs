/*
 * Exercises setup and upkeep: saving the register name, configuring a network printer and
 * test-printing to it, editing price-embedded barcode settings, running diagnostics and retrying a
 * failed sync. Settings pushes the hardware settings controller and returns its view; several
 * tests open Advanced from it and pick entries by label with till.Select. Results are checked
 * through the settings and sync services the till resolves, or through what the till sent.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter.NetworkPrinter;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>Settings, upkeep, background.</summary>
    [Collection("Till")]
    public class SettingsJobs
    {
        private static IHardwareSettingsView Settings(Till till)
        {
            till.Push<HardwareSettingsController>();
            return till.View<IHardwareSettingsView>();
        }

        [Fact]
        public void RegisterSettingsAreSaved()
        {
            var (till, _) = SaleJobs.Selling();
            using var _t = till;
            var settings = Settings(till);
            settings.PointName.Type("Front Counter");
            settings.Save.Click();
            // Reads the value back through a new SystemSettings built over ISettings, so the check
            // sees what was stored rather than what the screen shows.
            till.Until(() => new SystemSettings(Till.Get<ISettings>(), null).Values.PointName == "Front Counter", "point name saved");
        }

        [Fact]
        public void NetworkPrinterIsConfiguredAndTestPrints()
        {
            var (till, _) = SaleJobs.Selling();
            using var _t = till;
            // Port 0 lets the system pick a free local port, which is read back from LocalEndpoint
            // and typed into the form.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var printer = (NetworkEscPosPrinter)IoC.Resolve(typeof(NetworkEscPosPrinter));
                Till.Get<IPrinterManager>().ShowConfigure(Till.Get<IViewService>(), Till.Get<IMessageBox>(), printer, TargetPrinter.Kitchen2, false);
                var form = till.View<IDynamicView>();
                Rec.Find<ITextBox>(form, "IP Address").Type("127.0.0.1");
                Rec.Find<ITextBox>(form, "Port").Type(((IPEndPoint)listener.LocalEndpoint).Port.ToString());
                // The accept runs on a background task started before Test is clicked, so the
                // printer's connection is picked up. The task succeeds if the first byte read is
                // 0x1B, the ESC control character.
                var received = Task.Run(() =>
                {
                    using var client = listener.AcceptTcpClient();
                    var buffer = new byte[4096];
                    return client.GetStream().Read(buffer, 0, buffer.Length) > 0 && buffer[0] == 0x1B;
                });
                Rec.Find<IButton>(form, "Test").Click();
                // Result is read only if Wait finished within 20 seconds, so a timeout fails the
                // assertion instead of blocking.
                Assert.True(received.Wait(20000) && received.Result, "ESC/POS bytes at the printer");
                form.Accept.Click();
                // After Accept, the printer must report a valid configuration for Kitchen2.
                till.Until(() => printer.ConfigIsValid(TargetPrinter.Kitchen2), "settings kept");
            }
            finally
            {
                // Stops the listener whether or not the test passed.
                listener.Stop();
            }
        }

        [Fact]
        public void PriceEmbeddedBarcodeSettingsAreEdited()
        {
            var (till, _) = SaleJobs.Selling();
            using var _t = till;
            Settings(till).Advanced.Click();
            till.Select("Edit Price Embedded Barcode");
            var form = till.View<IDynamicView>();
            Rec.Find<ITextBox>(form, "Embedded Barcode Leading").Type("21");
            form.Accept.Click();
            till.Until(() => Till.Get<ISystemSettings>().Values.EmbeddedBarcodeLeading == "21", "leading saved");
        }

        [Fact]
        public void DiagnosticsPingTheServerAndUploadLogs()
        {
            var (till, _) = SaleJobs.Selling();
            using var _t = till;
            Settings(till).Advanced.Click();
            till.Select("Ping Server");
            // Ping must show a message containing "Response" and send exactly one ping.
            Assert.NotEmpty(till.Message("Response"));
            Assert.Single(till.Sent("ping"));
            till.Select("Upload Logs");
            Assert.Single(Rec.Of(Till.Get<Public.AppLogic.Logging.ILogHistory>()).To("UploadLogHistory"));
        }

        [Fact]
        public void UnsyncedItemIsRetriedFromTheQueue()
        {
            var (till, sales) = SaleJobs.Selling();
            using var _t = till;
            // Kept so the office can be restarted later on the same port the till already uses.
            var port = till.Office.Port;
            till.Office.Stop();
            // F4 creates a staff event that cannot sync while the office is down, so it stays
            // queued with an error.
            sales.Raise("F4Pressed");
            till.Until(() => Till.Get<ISyncService>().Queue.Any(i => !string.IsNullOrEmpty(i.Error)), "sync failed while offline");
            till.Office.Start(port);
            sales.Unsynced.Click();
            var queue = till.View<ISyncQueueView>();
            // Raises ItemClicked with the one queued item, which opens the menu from which Retry
            // is picked.
            queue.Raise("ItemClicked", Till.Get<ISyncService>().Queue.Single());
            till.Select("Retry");
            // An empty queue and exactly one staff event show that the retry delivered the event
            // once.
            till.Until(() => Till.Get<ISyncService>().SyncQueueCount == 0 && till.Sent("staff/event").Count == 1, "retried and synced");
        }
    }
}
