using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls.KioskProductSelector;

/// <summary>
/// The kiosk's bottom bar under the products: cart, item count, total and pay.
/// </summary>
public partial class KioskFooter : UserControl
{
    public KioskFooter() => InitializeComponent();
}
