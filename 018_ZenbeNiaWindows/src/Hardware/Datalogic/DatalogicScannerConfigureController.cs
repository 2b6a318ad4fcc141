/*
 * Runs the settings dialog for the scanner. SetupView builds a name field seeded from the stored
 * name, plus an error line. Validate refuses while the name is empty, the error is showing, or the
 * main window is full screen. Accept writes the name back to the settings before the base
 * acceptance.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Hardware.Datalogic;

internal class DatalogicScannerConfigureController : BarcodeScannerConfigureController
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
        _name.Autocomplete = new [] { "MagellanSC", "RS232Imager", "RS232Scanner", "SCRS232Scanner", "TableScanner", "USBHHScanner", "USBScanner" };
        _name.Label = "Name";
            
        _error = AddTextBlock();
        _error.Visible = false;

        // The 64-bit check comes first, so only its message shows when both conditions hold.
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
        // This saves to the settings store at once, before the base acceptance runs.
        _datalogicSettings.ScannerName = _name.Text;
        base.Accept();
    }

    protected override bool Validate()
    {
        // The live full-screen check catches full screen switched on after SetupView. An error
        // shown at setup stays visible, so it keeps failing.
        return !string.IsNullOrEmpty(_name.Text) 
               && !_error.Visible
               && !MainWindow.Current.FullScreen;
    }
}
