/*
 * Wraps an OPOS scanner COM object. The constructor creates the object from a fixed class ID. Open
 * attaches the event handlers, then opens, claims and enables the device named by the
 * configuration string. Each scan reaches the barcode callback as its label text. A failed open or
 * claim throws out of Open. Exceptions met while re-enabling the device go to the error callback
 * instead.
 */
using System;
using System.Runtime.InteropServices;
using OposScanner_CCO;
using DatalogicResultCodes = ZenbeNia.Hardware.Scales.DatalogicResultCodes;

namespace ZenbeNia.Hardware.BarcodeScanner
{
    public class DatalogicBarcodeScannerWrapper
    {
        private readonly string _config;
        private readonly Action<string> _barcodeRead;
        private readonly Action<string> _error;

        readonly OPOSScanner _scanner;

        public DatalogicBarcodeScannerWrapper(string config, Action<string> barcodeRead, Action<string> error)
        {
            _config = config;
            _barcodeRead = barcodeRead;
            _error = error;

            Guid clsidScanner;
            Guid coFIDSCANNER;

            clsidScanner = new Guid("CCB90182-B81E-11D2-AB74-0040054C3719");
            coFIDSCANNER = clsidScanner;
            Type t_scanner;

            t_scanner = Marshal.GetTypeFromCLSID(coFIDSCANNER);
            // Only the COM instance is created here; no device is opened until Open is called.
            _scanner = (OPOSScanner)Activator.CreateInstance(t_scanner);
        }

        /// <summary>
        /// Opens and claims the scanner named by the configuration and enables it, decoding its labels.
        /// </summary>
        public void Open()
        {
            // Handlers are attached first, so they are in place before the device is enabled.
            _scanner.DataEvent += ScannerOnDataEvent;
            _scanner.ErrorEvent += ScannerOnErrorEvent;
            CheckResult(_scanner.Open(_config), "Open");
            // Waits up to 1000 ms for exclusive access. Any result other than success throws
            // through CheckResult.
            CheckResult(_scanner.ClaimDevice(1000), "Claim");
            _scanner.DeviceEnabled = true;
            _scanner.DataEventEnabled = true;
            // With DecodeData on, ScanDataLabel holds the decoded label rather than the raw scan
            // data.
            _scanner.DecodeData = true;
        }

        public void Close()
        {
            _scanner.Close();
        }

        private void ScannerOnDataEvent(int status)
        {
            // Exceptions from the barcode callback are swallowed, so the re-enable step below
            // still runs.
            try
            {
                _barcodeRead?.Invoke(_scanner.ScanDataLabel);
            }
            catch (Exception)
            {
            }

            // OPOS clears DataEventEnabled after it delivers a data event. It is set again here so
            // the next scan is also reported.
            try
            {
                if (!_scanner.DeviceEnabled)
                {
                    _scanner.DeviceEnabled = true;
                }

                if (!_scanner.DataEventEnabled)
                {
                    _scanner.DataEventEnabled = true;
                }
            }
            catch (Exception ex)
            {
                _error?.Invoke(ex.Message);
            }
        }

        private void ScannerOnErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            try
            {
                // The result codes and the error response are left as given; the handler only
                // re-enables the device.
                _scanner.DeviceEnabled = true;
            }
            catch (Exception ex)
            {
                _error?.Invoke(ex.Message);
            }
        }

        private static void CheckResult(int result, string message)
        {
            var resultCode = (DatalogicResultCodes)result;
            if (resultCode != DatalogicResultCodes.Success)
            {
                // The message reads like "Open: <code name> (<number>)".
                throw new Exception(message + ": " + resultCode + " (" + result + ")");
            }
        }
    }
}
