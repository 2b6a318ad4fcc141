/*
 * Adapts an OPOS barcode scanner control, created through COM, to IBarcodeScanner. After Start
 * opens, claims and enables it, each data event passes the scanned label to BarcodeScannerManager
 * as a barcode of any entity type. The handler then turns the device and data events back on so
 * that later scans keep arriving. Errors reported by the control are only logged.
 */
using System;
using OPOSCONSTANTSLib;
using OposScanner_CCO;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Windows.Service.Hardware.BarcodeScanner;
using System.Threading.Tasks;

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
            // Besides a saved scanner name and a 32-bit process, the main window must not be in
            // full-screen mode for this scanner to count as configured.
            return !string.IsNullOrEmpty(_datalogicSettings.ScannerName) && !Environment.Is64BitProcess && !MainWindow.Current.FullScreen;
        }

        public BarcodeScannerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new DatalogicScannerConfigureController(viewService, messageBox, _datalogicSettings);
        }

        public bool CanTrigger => false;

        public int TriggerKeyCode => -1;

        /// <summary>
        /// Opens and claims the scanner named in the settings and enables scan data events; a
        /// failure is shown to the user.
        /// </summary>
        public void Start()
        {
            try
            {
                _scanner = (OPOSScanner)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("CCB90182-B81E-11D2-AB74-0040054C3719")));
                _scanner.DataEvent += ScannerOnDataEvent;
                _scanner.ErrorEvent += ScannerOnErrorEvent;
                // ClaimDevice is not tried if Open fails; 1000 is the claim timeout in
                // milliseconds.
                if (_scanner.Open(_datalogicSettings.ScannerName) != (int)OPOS_Constants.OPOS_SUCCESS || _scanner.ClaimDevice(1000) != (int)OPOS_Constants.OPOS_SUCCESS)
                    throw new Exception($"Cannot open scanner {_datalogicSettings.ScannerName}");
                _scanner.DeviceEnabled = true;
                _scanner.DataEventEnabled = true;
                // DecodeData makes ScanDataLabel hold the decoded label, which ScannerOnDataEvent
                // reads.
                _scanner.DecodeData = true;
            }
            catch (Exception ex)
            {
                // The failure is logged and shown but not rethrown; clearing the control makes a
                // later Stop do nothing.
                _log.Exception("Start", ex);
                _scanner = null;
                _messageBox.ShowMessage("Datalogic Scanner", ex.Message);
            }
        }

        public void Stop()
        {
            _scanner?.Close();
            _scanner = null;
        }

        /// <summary>
        /// Stop is synchronous, so the returned task is already complete.
        /// </summary>
        public Task StopAsync()
        {
            Stop();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Never called: CanTrigger is false.
        /// </summary>
        public void Trigger() => throw new NotSupportedException();

        /// <summary>
        /// Only logs; pErrorResponse is left unchanged.
        /// </summary>
        private void ScannerOnErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            _log.Info($"ScannerOnErrorEvent ResultCode {ResultCode}, ResultCodeExtended {ResultCodeExtended}, ErrorLocus {ErrorLocus}, pErrorResponse, {pErrorResponse}");
        }

        /// <summary>
        /// The two try blocks are separate, so a failure while raising the barcode still lets the
        /// device and data events be re-enabled. Each failure is only logged.
        /// </summary>
        private void ScannerOnDataEvent(int Status)
        {
            try
            {
                var code = _scanner.ScanDataLabel;
                BarcodeScannerManager.RaiseBarcodeScannedInstance(code, BarcodeEntityType.All);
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
