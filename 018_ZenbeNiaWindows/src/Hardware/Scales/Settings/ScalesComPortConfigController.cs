/*
 * Builds a scale settings form with a COM port field, a read rate field and a debug checkbox, each
 * filled from ScalesComSettings. Validate rejects an empty port or a read rate outside 1 to
 * 100000, and the accept handler writes the three values back.
 */
using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Windows.Hardware.Scales.Settings;

class ScalesComPortConfigController : ScaleConfigControllerBase
{
    private ITextBox _comPort;
    private ITextBox _readRate;
    private ICheckBox _debugOutput;

    public ScalesComPortConfigController(IViewService viewService, IMessageBox messageBox)
        : base(viewService, messageBox)
    {
    }

    protected override void SetupView()
    {
        View.Title = "Scale Settings";

        _comPort = AddTextBox();
        _comPort.Label = "COM Port";
        _comPort.Text = ScalesComSettings.ComPort;

        _readRate = AddTextBox();
        _readRate.Label = "Read Rate (ms)";
        _readRate.Text = ScalesComSettings.ReadInterval.ToString();
        _readRate.KeyboardType = TextBoxKeyboard.Integer;

        _debugOutput = AddCheckBox("Debug Output");
        // The checkbox is shown only when KonamiMode is true, but its state is still saved on
        // accept while hidden.
        _debugOutput.Visible = KonamiMode;
        _debugOutput.Checked = ScalesComSettings.DebugOutput;

        View.Accept.Clicked += Accept_Clicked;
    }

    void Accept_Clicked(object sender, EventArgs e)
    {
        ScalesComSettings.ComPort = _comPort.Text;
        // int.Parse throws on text that is not an integer, which is the same text Validate
        // rejects.
        ScalesComSettings.ReadInterval = int.Parse(_readRate.Text);
        ScalesComSettings.DebugOutput = _debugOutput.Checked;
    }

    protected override bool Validate()
    {
        if (string.IsNullOrEmpty(_comPort.Text))
            return false;

        // For example, "0" and "abc" fail here, while "250" passes.
        if (!int.TryParse(_readRate.Text, out int result) || result < 1 || result > 100000)
            return false;

        return true;
    }
}
