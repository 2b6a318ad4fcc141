using System.Collections.Generic;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.ViewModel.Kiosk;

namespace ZenbeNia.Windows.Controls.Kiosk;

/// <summary>
/// The options of one kiosk step as toggles; a tap runs the option's Clicked command, which flips
/// its selection.
/// </summary>
public partial class KioskOptionsPicker : UserControl
{
    public KioskOptionsPicker() => InitializeComponent();

    public IEnumerable<ProductOptionViewModel> Items
    {
        get => (IEnumerable<ProductOptionViewModel>)icOptions.ItemsSource;
        set => icOptions.ItemsSource = value;
    }
}
