/*
 * Code-behind for the refund-complete dialog, exposing its named XAML controls through
 * IRefundCompleteView interface members.
 */
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using WinControls = ZenbeNia.Windows.Controls;

namespace ZenbeNia.Windows.Views.Sales;

/// <summary>
/// Interaction logic for RefundCompleteView.xaml
/// </summary>
public partial class RefundCompleteView : DialogView, IRefundCompleteView
{
    public RefundCompleteView()
    {
        InitializeComponent();

        // This must follow InitializeComponent, because lblTitle is still null until the XAML has
        // loaded.
        TitleLabel = lblTitle;
    }

    public IButton Ok => btnOk;

    public ITextBlock AmountRefunded => lblAmountRefunded;

    public ITextBlock AmountRefundedLabel => lblAmountRefundedLabel;

    public ICheckBox PrintReceipt => cbPrintReceipt;
}
