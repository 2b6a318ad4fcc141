/*
 * Lets the user set the scale device name stored in the shared Datalogic settings. The name box is
 * pre-filled from the settings, and the value is written back only in Accept. An error line blocks
 * the setup when the process is 64-bit or the main window is full screen.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Service.Hardware.Datalogic;

class DatalogicScaleConfigController : ScaleConfigControllerBase
{
    private ITextBox _name;
    private ITextBlock _error;
    private readonly DatalogicSettings _datalogicSettings;

    public DatalogicScaleConfigController(IViewService viewService, IMessageBox messageBox, DatalogicSettings datalogicSettings)
        : base(viewService, messageBox)
    {
        _datalogicSettings = datalogicSettings;
    }

    protected override void SetupView()
    {
        _name = AddTextBox();
        _name.Text = _datalogicSettings.ScalesName;
        _name.Autocomplete = ["MagellanSC", "RS232Scale", "SCRS232Scale", "TableScale", "USBScale"];
        _name.Label = "Name";

        _error = AddTextBlock();
        _error.Visible = false;
        // The 64-bit check comes first, so a 64-bit process in full screen shows only the 64-bit
        // message.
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
        _datalogicSettings.ScalesName = _name.Text;
        base.Accept();
    }

    /// <summary>
    /// Needs a non-empty name and no visible error. Full screen is read again here, so switching to
    /// full screen after setup also fails validation.
    /// </summary>
    protected override bool Validate()
        => !string.IsNullOrEmpty(_name.Text)
           && !_error.Visible 
           && !MainWindow.Current.FullScreen;
}
