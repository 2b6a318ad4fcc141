/*
 * Adapts the WPF refund dialog to the refund view interface, exposing buttons and amount labels
 * and letting the caller fill and enable or disable the refund item list.
 */
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Windows.Controls;
using IButton = ZenbeNia.Public.AppLogic.Controls.IButton;

namespace ZenbeNia.Windows.Views.Sales.Refund;

public partial class RefundView : DialogView, IRefundView
{
    public RefundView()
    {
        InitializeComponent();
    }
    public IButton Cancel => btnCancel;

    public IButton Refund => btnRefund;

    public IButton SelectItems => btnSelect;

    public ITextBlock RefundAmountLabel => lblRefundAmountLabel;

    public ITextBlock RefundAmount => lblRefundAmount;

    /// <summary>
    /// Passes straight through to the list's IsEnabled, so disabling blocks interaction with every
    /// refund item.
    /// </summary>
    public bool RefundItemsEnabled
    {
        get => lvRefundItems.IsEnabled;
        set => lvRefundItems.IsEnabled = value;
    }
    
    /// <summary>
    /// Replaces the list's items with the given array instead of adding to them.
    /// </summary>
    public void ShowRefundItems(RefundItemViewModel[] items)
    {
        lvRefundItems.ItemsSource = items;
    }
}
