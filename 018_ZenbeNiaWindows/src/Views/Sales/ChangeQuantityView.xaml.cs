/*
 * Adapts the WPF quantity dialog to the app-logic quantity view, exposing its text box, accept,
 * cancel, step buttons and scales checkbox as interface controls.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ITextBox = ZenbeNia.Public.AppLogic.Controls.ITextBox;
using IButton = ZenbeNia.Public.AppLogic.Controls.IButton;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Windows.Views.Sales;

public partial class QuantityView : DialogView, IChangeQuantityView
{
    public QuantityView()
    {
        InitializeComponent();
        // Selecting all text once the dialog loads means the first keystroke replaces the shown
        // quantity instead of adding to it.
        Loaded += (s, e) => txtQuantity.SelectAll();
    }

    public ITextBox Quantity => txtQuantity;

    public IButton Accept => btnAccept;

    public IButton Cancel => btnCancel;

    public IButton IncreaseQuantity => btnAdd;

    public IButton DecreaseQuantity => btnMinus;
    
    public ICheckBox QuantityFromScales => cbQuantityFromScales;
}
