/*
 * Labelled amount entry whose Text is the label, while the typed amount is exposed as the Amount
 * text box; pressing Enter in that box raises EnterPressed with this control as sender.
 */
using System;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Controls;

public partial class DenominationControl : UserControl, IDenominationControl
{
    public DenominationControl()
    {
        InitializeComponent();
        txtText.KeyDown += (s, e) => { if (e.Key == System.Windows.Input.Key.Enter) EnterPressed?.Invoke(this, EventArgs.Empty); };
    }

    public event EventHandler EnterPressed;

    /// <summary>
    /// Explicit implementation, so callers going through the interface put focus on the amount box
    /// rather than on the user control itself.
    /// </summary>
    void IDenominationControl.Focus() => txtText.Focus();

    public Boolean Enabled
    {
        get => this.IsEnabled;
        set => IsEnabled = value;
    }

    public String Text
    {
        get => tbLabel.Text;
        set => tbLabel.Text = value;
    }

    public Boolean Visible
    {
        get => this.GetVisibility();
        set => this.SetVisibility(value);
    }

    public ITextBox Amount => txtText;
}
