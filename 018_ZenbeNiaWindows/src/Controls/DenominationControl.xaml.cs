using System;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Controls;

public partial class DenominationControl : UserControl, IDenominationControl
{
    public DenominationControl() => InitializeComponent();

    public Boolean Enabled
    {
        get => this.IsEnabled;
        // Disables the whole row, the amount box included.
        set => IsEnabled = value;
    }

    public String Text
    {
        // Text sets the label, not the entry box; the counted value goes through Amount.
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
