/*
 * Lets the user edit the barcode scanner name kept in the shared Datalogic settings, suggesting
 * known device names through autocomplete. It disables the setup with a visible message in a
 * 64-bit process or in full-screen mode. Accept stores the typed name before handing off to the
 * base controller.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Service.Hardware.Datalogic;

class DatalogicScannerConfigureController : BarcodeScannerConfigureController
{
    private ITextBox _name;
    private ITextBlock _error;
    private readonly DatalogicSettings _datalogicSettings;

    public DatalogicScannerConfigureController(IViewService viewService, IMessageBox messageBox, DatalogicSettings datalogicSettings)
        : base(viewService, messageBox)
    {
        _datalogicSettings = datalogicSettings;
    }

    protected override void SetupView()
    {
        _name = AddTextBox();
        _name.Text = _datalogicSettings.ScannerName;
        _name.Autocomplete = ["MagellanSC", "RS232Imager", "RS232Scanner", "SCRS232Scanner", "TableScanner", "USBHHScanner", "USBScanner"];
        _name.Label = "Name";

        _error = AddTextBlock();
        _error.Visible = false;

        // The branches are exclusive: the full-screen message appears only when the process is not
        // 64-bit.
        if (Environment.Is64BitProcess) 
        {
            _error.Visible = true;
            _error.Text = "64-bit not supported. Please download 32-bit version.";
        }
        else if (MainWindow.Current.FullScreen)
        {
            _error.Visible = true;
            _error.Text = "Full screen not supported. Please disable full screen, save and restart app.";
        }

        View.Title = "Scanner Settings";
    }

    protected override void Accept()
    {
        // The name is stored before base.Accept runs, so the base step already sees the new value.
        _datalogicSettings.ScannerName = _name.Text;
        base.Accept();
    }

    /// <summary>
    /// Fails on an empty name, on an error shown at setup, or when full screen is active now, even
    /// if it was off during setup.
    /// </summary>
    protected override bool Validate()
        => !string.IsNullOrEmpty(_name.Text)
           && !_error.Visible
           && !MainWindow.Current.FullScreen;
}
