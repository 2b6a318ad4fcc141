/*
 * Adapts the OPOS wrapper to IBarcodeScanner. Start builds a wrapper whose callbacks re-raise
 * BarcodeScanned and Error, then opens it. A failure while building, opening or closing is
 * reported through Error, not thrown.
 */
using System;
using ZenbeNia.Hardware.Scales;

namespace ZenbeNia.Hardware.BarcodeScanner
{
    public class Datalogic : IBarcodeScanner
    {
        private DatalogicBarcodeScannerWrapper _scanner;

        public string Name => "Datalogic";

        public void Start(string setting)
        {
            try
            {
                _scanner = new DatalogicBarcodeScannerWrapper(setting, (b) =>
                {
                    BarcodeScanned?.Invoke(b);
                }, (e) =>
                {
                    Error?.Invoke(e);
                });

                // If Open fails, Start still returns normally, and callers learn of the failure
                // only through Error.
                _scanner.Open();
            }
            catch (Exception ex)
            {
                Error?.Invoke(ex.Message);
            }
        }

        public void Stop()
        {
            try
            {
                if (_scanner != null)
                {
                    _scanner.Close();
                    // Cleared so that a second Stop does nothing.
                    _scanner = null;
                }
            }
            catch (Exception ex)
            {
                Error?.Invoke(ex.Message);
            }
        }

        public event Action<string> BarcodeScanned;
        public event Action<string> Error;
    }
}
