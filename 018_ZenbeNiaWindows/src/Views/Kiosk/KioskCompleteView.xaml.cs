/*
 * Gives shared logic the dialog's print-receipt and new-order buttons and its order-number text
 * block as IKioskCompleteView members, so that logic can drive them.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Kiosk;

namespace ZenbeNia.Windows.Views.Kiosk;

public partial class KioskCompleteView : DialogView, IKioskCompleteView
{
    public KioskCompleteView()
    {
        InitializeComponent();
    }
    
    public IButton PrintReceipt
        => btnPrintReceipt;

    public IButton NewOrder
        => btnNewOrder;

    public ITextBlock OrderNumber
        => txtOrderNumber;
}
