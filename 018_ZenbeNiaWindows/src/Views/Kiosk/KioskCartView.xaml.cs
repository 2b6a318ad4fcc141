/*
 * Gives shared app logic the cart dialog's close button, item list and clear-cart button through
 * the IKioskCartView interface.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Kiosk;

namespace ZenbeNia.Windows.Views.Kiosk;

public partial class KioskCartView : DialogView, IKioskCartView
{
    public KioskCartView()
    {
        InitializeComponent();
    }

    public IButton CloseButton
        => btnClose;

    public IListView Items
        => lvItems;

    public IButton Clear
        => btnClearCart;
}
