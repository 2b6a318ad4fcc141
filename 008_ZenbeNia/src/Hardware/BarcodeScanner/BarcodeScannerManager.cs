/*
 * Picks one barcode scanner lazily and starts it. The first read of Current, or a call to
 * EnsureCreated, chooses the entry in Scanners whose Name equals the configured manufacturer, or a
 * stub that does nothing if none matches. It then subscribes an error box to the scanner's Error
 * event and starts it with the configured settings string. Later reads return that same instance.
 * Stop goes through Current, so calling it first creates and starts a scanner before stopping it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZenbeNia.Hardware.BarcodeScanner;
using ZenbeNia.Properties;

namespace ZenbeNia.Hardware.BarcodeScanner
{
    public static class BarcodeScannerManager
    {
        /// <summary>
        /// Implementations are matched against the manufacturer setting by Name. Only Datalogic is
        /// listed here, so any other configured name gets the stub.
        /// </summary>
        public static readonly IEnumerable<IBarcodeScanner> Scanners = new List<IBarcodeScanner>()
        {
            new Datalogic(),
        };

        private class StubbedBarcodeScanner : IBarcodeScanner
        {
            public string Name => "Stubbed Do Not Use";
            public void Start(string setting) { }

            public void Stop() { }
            public event Action<string> BarcodeScanned;
            public event Action<string> Error;
        }

        private class TimedBarcodeScanner : IBarcodeScanner
        {
            public string Name => "Timed Do Not Use";

            public void Start(string setting)
            {
                // A background thread does not keep the process alive at exit. It raises the same
                // fixed barcode every five seconds.
                new Thread(TimedThread) { IsBackground = true }.Start();
            }

            private void TimedThread()
            {
                while (true)
                {
                    Thread.Sleep(5000);
                    BarcodeScanned?.Invoke("9311220004633");
                }
            }

            public void Stop() { }
            public event Action<string> BarcodeScanned;
            public event Action<string> Error;
        }

        private static IBarcodeScanner _current;

        public static IBarcodeScanner Current
        {
            get
            {
                EnsureCreated();
                return _current;
            }
        }

        internal static void EnsureCreated()
        {
            // Returns early once a scanner is chosen, so later calls neither add another Error
            // handler nor restart the scanner.
            if (_current != null)
            {
                return;
            }

            _current = Scanners.FirstOrDefault(r => r.Name == Settings.Default.BarcodeScannerManufacturer) ?? new StubbedBarcodeScanner();

            _current.Error += (error) =>
            {
                ErrorMessageBox.ShowAsync("Barcode Scanner Error", error, null);
            };

            _current.Start(Settings.Default.BarcodeScannerSettings);
        }

        internal static void Stop()
        {
            Current.Stop();
        }

    }

}
