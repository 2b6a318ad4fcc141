using System;
using OPOSCONSTANTSLib;
using OposScanner_CCO;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Service.Hardware.Datalogic
{
    internal class DatalogicScanner : IBarcodeScanner
    {
        private readonly DatalogicSettings _datalogicSettings;
        private readonly IMessageBox _messageBox;
        private OPOSScanner _scanner;

        private readonly ILogger _log = LogManager.Get<DatalogicScanner>();

        public string Name => "Datalogic";

        public bool HasConfigController => true;

        public DatalogicScanner(ISettings settings, IMessageBox messageBox)
        {
            _datalogicSettings = new DatalogicSettings(settings);
            _messageBox = messageBox;
        }

        public bool ConfigIsValid()
        {
            // This is valid only in a 32-bit process with the main window not in full screen, as
            // well as when a scanner name is set.
            return !string.IsNullOrEmpty(_datalogicSettings.ScannerName) && !Environment.Is64BitProcess && !MainWindow.Current.FullScreen;
        }

        public BarcodeScannerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new DatalogicScannerConfigureController(viewService, messageBox, _datalogicSettings);
        }

        /// <summary>
        /// Errors are only logged; the error response is left as the driver set it.
        /// </summary>
        private void ScannerOnErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            _log.Info($"ScannerOnErrorEvent ResultCode {ResultCode}, ResultCodeExtended {ResultCodeExtended}, ErrorLocus {ErrorLocus}, pErrorResponse, {pErrorResponse}");
        }

        private void ScannerOnDataEvent(int Status)
        {
            // Raising the barcode and re-enabling the device are in separate try blocks, so a
            // failing handler still leaves the scanner enabled for the next scan.
            try
            {
                var code = _scanner.ScanDataLabel;
                BarcodeScannerManager.RaiseBarcodeScannedInstance(code);
            }
            catch (Exception ex)
            {
                _log.Exception("OnDataEvent Raise", ex);
            }
            try
            {
                //  Enable the device after every ScanData event
                if (!_scanner.DeviceEnabled) _scanner.DeviceEnabled = true;
                if (!_scanner.DataEventEnabled) _scanner.DataEventEnabled = true;
            }
            catch (Exception ex)
            {
                _log.Exception("OnDataEvent Enable", ex);
            }
        }
    }
}
